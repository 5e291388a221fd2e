/*
 * Shows score, star level and remaining steps during a game. It listens to MainGameManager's score
 * and step events only while enabled. Start reads the level's star thresholds and paints the first
 * values.
 */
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
	public UILabel ScoreNum;

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
		MainGameManager.OnAddScoce += OnAddScore;
		MainGameManager.OnStepChange += OnStepChange;
	}

	void OnDisable()
	{
		// Unsubscribing keeps the static events from calling into a disabled or destroyed panel.
		MainGameManager.OnAddScoce -= OnAddScore;
		MainGameManager.OnStepChange -= OnStepChange;
	}

	void Start()
	{
		LevelInfo info = MainGameManager.instance.curLevelinfo;
		oneStarScore = info.mScoreStar1;
		twoStarScore = info.mScoreStar2;
		threeStarScore = info.mScoreStar3;
		// Reset, so stars from the last level don't carry into this one.
		starLevel = 0;
		OnStepChange(info.m_countLevelLosevalue);
		OnAddScore(0, Vector3.zero, 0);
	}

	void OnAddScore(int score, Vector3 pos, int style)
	{
		int count = MainGameManager.instance.curLevelinfo.m_CountScore;
		// The total is read from the level info, not from the event arguments. With thresholds
		// 1000/2000/3000, a score of 2500 gives 2.
		starLevel = count >= threeStarScore ? 3 : count >= twoStarScore ? 2 : count >= oneStarScore ? 1 : 0;
		ScoreNum.text = count.ToString();
	}

	void OnStepChange(int step)
	{
		StepNum.text = step.ToString();
	}
}
