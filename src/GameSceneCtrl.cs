/*
 * Holds the game scene's top UI object and opens the defeat panel under it; other code reaches it
 * through Instacne, which Awake sets.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏场景的界面控制
/// </summary>
public class GameSceneCtrl : MonoBehaviour
{
	public static GameSceneCtrl Instacne;

	public GameObject TopObj;

	void Awake()
	{
		Instacne = this;
	}

	/// <summary>
	/// 打开失败界面
	/// </summary>
	public void LoadDefeat()
	{
		FuzzyScript.instance.Again = CreateObj.Instance.CreateObjByString(TopObj.transform, "Prefabs/Widgets/Defeat");
	}
}
