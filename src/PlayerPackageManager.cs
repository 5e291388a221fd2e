/*
 * Holds one pending shop purchase and applies it through PlayerPropMgr. The set and update methods
 * fill the fields, then UpdatePlayerPackageItem charges price times count in the chosen currency,
 * adds the item and refreshes the hall's money display. On success it returns the item ID as text.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 玩家背包：商店购买时扣钱加物品
/// </summary>
public class PlayerPackageManager : MonoBehaviour
{
	private int m_iId;
	private int m_iCount;
	private int m_iPrice;
	/// <summary>
	/// 货币类型：1 金币，0 银币
	/// </summary>
	private int m_iType;
	private int m_iValue;
	private int m_iItemType;

	public void SetBuyItemInfo(int id, int count, int price, int type, int value, int itemType)
	{
		m_iId = id;
		m_iCount = count;
		m_iPrice = price;
		m_iType = type;
		m_iValue = value;
		m_iItemType = itemType;
	}

	public void UpdateBuyItemInfo(int id, int count, int price)
	{
		m_iId = id;
		// Adds to the existing count instead of replacing it; ID and price are overwritten, and
		// the other fields keep their last values.
		m_iCount += count;
		m_iPrice = price;
	}

	/// <summary>
	/// 扣钱加物品，钱不够时返回 "noMoney"
	/// </summary>
	public string UpdatePlayerPackageItem()
	{
		PlayerPropMgr mgr = Singleton<PlayerPropMgr>.Instance;
		int money = m_iType == 1 ? mgr.Gold : mgr.Silver;
		// Example: price 20 and count 3 cost 60, so a balance of 59 returns early with nothing
		// changed.
		int cost = m_iPrice * m_iCount;
		if (money < cost)
		{
			return "noMoney";
		}
		if (m_iType == 1)
		{
			mgr.Gold = money - cost;
		}
		else
		{
			mgr.Silver = money - cost;
		}
		// 银币、金币加数值乘个数，道具加个数
		bool isMoney = m_iItemType == (int)PlayerPropMgr.EItemType.SILVER || m_iItemType == (int)PlayerPropMgr.EItemType.GOLD;
		mgr.AddPropItem(m_iId, isMoney ? m_iValue * m_iCount : m_iCount, PlayerPropMgr.EPropType.GAME);
		GameHallSceneCtrl.Instance.RefreshUIMoney();
		return m_iId.ToString();
	}
}
