/// <summary>
/// 地图上所有关卡的位置（tempSave/LevelJson）
/// </summary>
public class LevelsInfoJson : BaseJsonObject
{
	public LevelDataJson[] JLevelsInfo;
}
