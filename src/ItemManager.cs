using UnityEngine;
using ZendeLix;

/// <summary>
/// 购买面板上的物品信息
/// </summary>
public class ItemManager : MonoBehaviour
{
	public void SetBuyItemPanelInfo(ModelShopItem shopItem)
	{
		// TODO issue 9
	}
}
