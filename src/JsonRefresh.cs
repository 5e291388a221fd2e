/// <summary>
/// 刷新点的棋子概率：颜色1..6的权重，同表 121 的 Prop_c1..Prop_c6
/// </summary>
public class JsonRefresh : BaseJsonObject
{
	public int Prop_c1;
	public int Prop_c2;
	public int Prop_c3;
	public int Prop_c4;
	public int Prop_c5;
	public int Prop_c6;
}
