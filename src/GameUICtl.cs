using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的飘字
/// </summary>
public class GameUICtl : MonoBehaviour
{
	public static GameUICtl incstance;

	void Awake()
	{
		incstance = this;
	}

	public void SetFloatingText(Vector3 pos, float size, float time, string text, float delay)
	{
		// TODO issue 4
	}
}
