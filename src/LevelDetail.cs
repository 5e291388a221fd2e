using UnityEngine;
using ZendeLix;

/// <summary>
/// 地图上一个关卡的信息：表里的关卡和它在地图上的位置
/// </summary>
public class LevelDetail
{
	public int LevelID;

	/// <summary>
	/// 开启需要的星星数
	/// </summary>
	public int UnLockStar;

	/// <summary>
	/// 是否是特殊条件开启的关卡
	/// </summary>
	public bool mIsSpecialContition;

	/// <summary>
	/// 玩家头像移到这个关卡时的位置
	/// </summary>
	public Vector3 mPlayerMovepos;

	/// <summary>
	/// 关卡图标的位置
	/// </summary>
	public Vector3 mLevelUIpos;

	public LevelInfo mCureLevelInfo;

	public void initLevelDetail(ModelLevelInfo model, LevelDataJson jlevel)
	{
		LevelID = model.LevelID;
		UnLockStar = model.LevenOpenCondition;
		mPlayerMovepos = new Vector3(jlevel.jPlayerPosx, jlevel.jPlayerPosy, 0);
		mLevelUIpos = new Vector3(jlevel.jIconPosx, jlevel.jIconPosy, 0);
		mCureLevelInfo = new LevelInfo(model);
	}
}
