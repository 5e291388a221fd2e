/*
 * Drives the in-game HUD. Callers push in the target, the time or step limit, the multiplier and
 * score fractions, and it writes them to labels, progress bars and star sprites. Start turns on
 * the top and bottom dialogs, refreshes the props and then shows the target label.
 * RefreshAwardStars places the star markers on a 300-unit track, and RefreshAwardScore later
 * lights them on that same scale, so the stars must be placed before scores arrive. Time and step
 * refreshes also switch the prop hint effects on or off.
 */
using UnityEngine;
using System.Collections.Generic;
using ZendeLix;

public class UIGameInInterface : BaseUIInterface
{
	private static UIGameInInterface Instance;

	public UILabel UITarget_Score;

	public UIGameInTarget UITarget_Collect;

	public UILabel UILimit;

	public GameObject UIScore_Start;

	public UIProgressBar UIScore_ScoreProgressBar, UIScore_MultipleProgressBar;

	public UILabel UIScore_Multiple;

	public UIPropManager UIProp;

	public UISprite LevelIcon;

	public UIPanel RelivePanel;
	public UIPanel Recharge;

	public Transform bottomDialog;

	public Transform topDialog;
	
	public List<UISprite> awardStarsList = new List<UISprite>();

	private int TargetScore = -1;

	/// <summary>
	/// Caches the first UIGameInInterface found in the scene. If none exists, FindObjectOfType
	/// returns null and reading gameObject throws.
	/// </summary>
	public static UIGameInInterface GetInstance ()
	{
		if (Instance == null) {
			GameObject obj = FindObjectOfType<UIGameInInterface> ().gameObject;			
			Instance = obj.GetComponent<UIGameInInterface> ();
		}
		
		return Instance;
	}

	void Start ()
	{
		bottomDialog.gameObject.SetActive (true);
		topDialog.gameObject.SetActive (true);
		//初始化道具
		UIProp.UpdateProps ();
		//设置目标信息
		SetLevelTarget ();
	}

	/// <summary>
	/// 外部调用在开始游戏时调用，或不同模式的所需的二次或多次调用
	/// </summary>
	public void SetLevelTarget ()
	{
		PlayerPlayLevelInfo info = PlayerInfo.GetInstence ().CurLevelInfo;
		LevelDetail detial = MainPaperController.instance.GetCurLevelDetial ();

		UITarget_Score.gameObject.SetActive (true);
	}

	/// <summary>
	/// 刷新过关目标，外部调用 
	/// </summary>
	public void RefreshPassTarget (int _passTarget)
	{
		// Only the first value passed is kept in TargetScore; later calls change just the label.
		if (TargetScore == -1)
			TargetScore = _passTarget;

		// Negative targets are clamped to 0, and 0 prints "Perfect". For example, -3 shows
		// Target:Perfect. The bracketed hex codes are NGUI colour tags.
		_passTarget = _passTarget < 0 ? 0 : _passTarget;
		UITarget_Score.text = "[E3A75A]Target:[FFFFFF]" + (_passTarget == 0 ? "Perfect" : _passTarget.ToString ());
	}

	/// <summary>
	/// 刷新时间数值
	/// </summary>
	/// <param name='_limitValue'>
	/// 当前数值
	/// </param>
	/// <param name='_totalLimitValue'>
	/// 总数值
	/// </param>
	public void RefreshTime (float _limitValue, float _totalLimitValue)
	{
		PlayPropTipEffect (_limitValue);
		UILimit.text = "时间\n" + _limitValue.ToString ();
	}

	/// <summary>
	/// 刷新步数数值
	/// </summary>
	/// <param name='_limitValue'>
	/// 当前数值
	/// </param>
	/// <param name='_totalLimitValue'>
	/// 总数值
	/// </param>
	public void RefreshStep (int _limitValue, int _totalLimitValue)
	{
		PlayPropTipEffect (_limitValue);
		UILimit.text = "步数\n" + _limitValue.ToString ();
	}

	/// <summary>
	/// 刷新倍率
	/// </summary>
	/// <param name='_timesValue'>
	/// Times value.
	/// </param>
	public void RefreshTimesValue (float _timesValue)
	{
		UIScore_MultipleProgressBar.value = _timesValue;
	}

	/// <summary>
	/// 刷新倍率后增加的分数
	/// </summary>
	/// <param name='_awardScore'>
	/// Award score.
	/// </param>
	public void RefreshTimesScore (int _awardScore)
	{
		UIScore_Multiple.text = "Score:" + _awardScore.ToString ();
	}

	/// <summary>
	/// 重置分数星星的位置
	/// </summary>
	/// <param name='model'>
	/// 关卡数据，含三个星级分数
	/// </param>
	public void RefreshAwardStars (ModelLevelDetail model)
	{
		float delta = 0.0f;  
		// Each star sits at its threshold's share of Scores3 along 300 units. For example, 1000,
		// 2000 and 4000 give x = 75, 150 and 300, so the third star always lands at the end.
		delta = (float)(model.Scores1) / (float)model.Scores3;
		Transform tf1 = UIScore_Start.transform.GetChild (0);
		tf1.localPosition = new Vector3 (delta * 300, 38, 0);
		delta = (float)(model.Scores2) / (float)model.Scores3;
		Transform tf2 = UIScore_Start.transform.GetChild (1);
		tf2.localPosition = new Vector3 (delta * 300, 38, 0);
		delta = (float)(model.Scores3) / (float)model.Scores3;
		Transform tf3 = UIScore_Start.transform.GetChild (2);
		tf3.localPosition = new Vector3 (delta * 300, 38, 0);
	}

	/// <summary>
	/// 刷新达成分数值
	/// </summary>
	/// <param name='_awardTotalScore'>
	/// 当前分数占总分数的比例
	/// </param>
	public void RefreshAwardScore (float _awardTotalScore)
	{
		// The bar shows 1 minus the achieved fraction. A fraction of 0.6 gives x = 180, which
		// lights the stars at 75 and 150 but not 300. A fraction of exactly 1 gives 300, which
		// fails the strict test for the last star.
		UIScore_ScoreProgressBar.value = (1 - _awardTotalScore);
		//此处刷新星星
		float _awardPosX = 300 * _awardTotalScore;
		for (int i = 0; i < UIScore_Start.transform.childCount; i++) {
			Transform star = UIScore_Start.transform.GetChild (i);  
			// Sprites are only ever switched to the lit name and never restored, so a lit star
			// stays lit.
			if (_awardPosX > star.localPosition.x) {
				star.GetComponent<UISprite> ().spriteName = "gamein_ditu_07";
			}
		}
	}

	void OnApplicationQuit ()
	{
		TeachingManger.Instance.ExitGame ();
	}

	void PlayPropTipEffect (float limit)
	{
		// Hints are cleared when UIProp is missing, when the limit is above 10 (including 10.5) or
		// when it is 0. For 1 to 10, every prop's SetEffect runs on each refresh.
		if (UIProp == null || limit > 10) {
			Singleton<UIEffectManger>.Instance.ClearEffect ();
			return;
		}
		if (limit == 0) {
			Singleton<UIEffectManger>.Instance.ClearEffect ();
			return;
		}
		for (int i = 0; i < UIProp.mProps.Length; i++) {
			UIProp.mProps [i].SetEffect ();
		}
	}


}
