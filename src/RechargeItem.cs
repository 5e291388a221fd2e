using UnityEngine;
using ZendeLix;

/// <summary>
/// 充值界面的一项
/// </summary>
public class RechargeItem : MonoBehaviour
{
	public void SetShopItem(ModelShop shop)
	{
		// TODO issue 9
	}
}
