using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的顶部信息：分数、星级、步数
/// </summary>
public class GameBgUI : MonoBehaviour
{
	public static GameBgUI Instance;

	/// <summary>
	/// 当前达到的星级
	/// </summary>
	public static int starLevel = 0;

	public float oneStarScore;
	public float twoStarScore;
	public float threeStarScore;
	public UILabel StepNum;

	void Awake()
	{
		Instance = this;
	}
	// TODO issue 4: listens to MainGameManager.OnAddScoce / OnStepChange
}
