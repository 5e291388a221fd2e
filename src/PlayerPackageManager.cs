using UnityEngine;
using ZendeLix;

/// <summary>
/// 玩家背包：商店购买时扣钱加物品
/// </summary>
public class PlayerPackageManager : MonoBehaviour
{
	public void SetBuyItemInfo(int id, int count, int price, int type, int value, int itemType)
	{
		// TODO issue 9
	}

	public void UpdateBuyItemInfo(int id, int count, int price)
	{
		// TODO issue 9
	}

	/// <summary>
	/// 扣钱加物品，钱不够时返回 "noMoney"
	/// </summary>
	public string UpdatePlayerPackageItem()
	{
		return null; // TODO issue 9
	}
}
