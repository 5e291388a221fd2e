/// <summary>
/// 棋子贴图，值为表 126（ModelItemTexture）的ID；每种颜色占4个ID，颜色k的棋子为 (k-1)*4
/// </summary>
public enum eTextureName
{
	wrong = -1,
	/// <summary>
	/// Colour 3's piece: (3-1)*4 = 8, as color3_item; the IDs between two bases belong to the lower
	/// colour.
	/// </summary>
	color1_item = 0,
	color2_item = 4,
	color3_item = 8,
	color4_item = 12,
	color5_item = 16,
	color6_item = 20,
	color_colorItem = 24,
	glod_item = 25,
	ice_block1 = 26,
	snow_block1 = 27,
}
