/// <summary>
/// 格子上的特殊图块种类
/// </summary>
public enum eSpecailItem
{
	/// <summary>
	/// Values run 0 to 11 implicitly; Host.Cell prints these names.
	/// </summary>
	createpoint,
	teldoor_in,
	teldoor_out,
	iceBlock,
	snowBlock,
	rope_top,
	rope_down,
	rope_left,
	rope_right,
	cirrus,
	poison,
	glodout,
}
