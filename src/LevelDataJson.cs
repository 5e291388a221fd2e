/// <summary>
/// 一个关卡在地图上的位置（tempSave/LevelJson）
/// </summary>
public class LevelDataJson : BaseJsonObject
{
	public int jLevelID;
	/// <summary>
	/// The icon and player coordinates become LevelDetail's mLevelUIpos and mPlayerMovepos, with z
	/// set to 0.
	/// </summary>
	public float jIconPosx;
	public float jIconPosy;
	public float jPlayerPosx;
	public float jPlayerPosy;
}
