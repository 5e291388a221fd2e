using UnityEngine;
using ZendeLix;

/// <summary>
/// 商店按钮
/// </summary>
public class ShopButton : MonoBehaviour
{
	/// <summary>
	/// 商店从哪里打开的标记
	/// </summary>
	public static int ShopMark = 0;
	// TODO issue 9
}
