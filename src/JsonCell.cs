/// <summary>
/// 关卡布局里的一个格子
/// </summary>
public class JsonCell : BaseJsonObject
{
	/// <summary> 空洞，不可用的格子 </summary>
	public bool Disable;
	/// <summary> 棋子刷新点（JRefresh 为它的概率） </summary>
	public bool Refresh;
	/// <summary> 金豆出口 </summary>
	public bool PeaCell;
	/// <summary> 一层冰 </summary>
	public bool IceFirst;
	/// <summary> 两层冰 </summary>
	public bool IceSecond;
	/// <summary> 三层冰 </summary>
	public bool IceThird;
	/// <summary> 藤蔓 </summary>
	public bool Vine;
	public bool TopRope;
	public bool BottomRope;
	public bool LeftRope;
	public bool RightRope;
	/// <summary> 传送门入口（EnterValue 为门号） </summary>
	public bool EnterPort;
	/// <summary> 传送门出口（ExporValue 为门号） </summary>
	public bool ExportPort;
	public int EnterValue;
	public int ExporValue;
	public JsonRefresh JRefresh;
	/// <summary> 格子上预放的消除物，没有时为 null </summary>
	public JsonXiaochu XiaochuObj;
}
