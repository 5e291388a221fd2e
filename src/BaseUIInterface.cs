/*
 * Keeps scene references to the prop-buy window and the diamond-shortage tip.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面基类：道具购买窗口和钻石不足提示
/// </summary>
public class BaseUIInterface : MonoBehaviour
{
	public GameObject BuyPropsWindow;
	public GameObject DiamondDeficiency;
}
