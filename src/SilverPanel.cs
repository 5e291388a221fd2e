using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的银币面板
/// </summary>
public class SilverPanel : MonoBehaviour
{
	public UISprite sprite;
}
