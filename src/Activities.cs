/*
 * Shows one activity page from a server response. Init and UpdateData both pass the response's
 * activity info to Show, which fills one label per reward row and hands the number of claimable
 * rows to Counted for subclasses. UpdateData also credits the claimed items locally and through
 * OperationClient before redrawing.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 一个活动页：每项奖励一行（条件、奖品、状态）
/// </summary>
public class Activities : MonoBehaviour
{
	/// <summary>
	/// 当前进度
	/// </summary>
	public UILabel nowNum;

	/// <summary>
	/// 各项奖励的文字
	/// </summary>
	public UILabel[] items;

	/// <summary>
	/// Indexed by fetchFlag, so every flag must lie in 0..2.
	/// </summary>
	private static readonly string[] States = { "未达成", "可领取", "已领取" };

	/// <summary>
	/// 打开页面时服务器返回的活动数据
	/// </summary>
	public void Init(TalviNia.ServerResponse response)
	{
		Show(response.activityInfo);
	}

	/// <summary>
	/// 领取的返回：成功时得到奖品，刷新页面
	/// </summary>
	public void UpdateData(TalviNia.ServerResponse response)
	{
		foreach (TalviNia.GameItem item in response.itemList)
		{
			Singleton<PlayerPropMgr>.Instance.AddPropItem(item.itemId, item.itemCount, PlayerPropMgr.EPropType.GAME);
		}
		Singleton<OperationClient>.Instance.UpdatePlayerItems("activity", response.itemList);
		Show(response.activityInfo);
		GameHallSceneCtrl.Instance.RefreshUIMoney();
	}

	private void Show(TalviNia.GameActivityInfo info)
	{
		nowNum.text = info.nowNum.ToString();
		int fetch = 0;
		for (int i = 0; i < items.Length; i++)
		{
			// Rows past the data count are hidden, and data past items.Length is never shown.
			items[i].gameObject.SetActive(i < info.activityItems.Count);
			if (i >= info.activityItems.Count)
			{
				continue;
			}
			TalviNia.GameActivityItemInfo item = info.activityItems[i];
			// For example, showNum 100 with one reward of count 2 gives "100 : <item name> x 2",
			// and then the state word is appended.
			string text = item.showNum + " :";
			foreach (TalviNia.GameItem reward in item.rewardList)
			{
				text += " " + Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, reward.itemId).Name + " x " + reward.itemCount;
			}
			items[i].text = text + " " + States[item.fetchFlag];
			if (item.fetchFlag == 1)
			{
				fetch++;
			}
		}
		Counted(fetch);
	}

	/// <summary>
	/// 可领取的项数（各活动记下，作为页签上的数字）
	/// </summary>
	protected virtual void Counted(int fetch)
	{
	}
}
