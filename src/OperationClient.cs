/*
 * Reports economy events to the server. Each public method builds a PlayerRequest through Create,
 * fills one payload (a produce list, consume info, a level result or a paid amount) and passes it
 * to Send. Send gives null callbacks, so nothing here waits for or reads a reply. The signin,
 * exchange and single-item paths all go through UpdatePlayerItems.
 */
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 运营统计：把产出、消耗、充值、关卡结果报给服务器，不等返回
/// </summary>
public class OperationClient : Singleton<OperationClient>
{
	/// <summary>
	/// 兑换码兑换的物品
	/// </summary>
	public void ExchangeProduce(List<TalviNia.GameItem> items)
	{
		UpdatePlayerItems("exchange", items);
	}

	/// <summary>
	/// 签到得到的道具奖励
	/// </summary>
	public void SigninProduce(ModelSignRewards model)
	{
		List<TalviNia.GameItem> items = new List<TalviNia.GameItem>();
		// ids and nums are parallel arrays, so index i pairs each prop with its own count. For
		// example, Change 30 with ChangeNum 1 becomes item 30 with count 1.
		int[] ids = { model.Refresh, model.Hammer, model.Change, model.MagicWand, model.AddFive, model.SmallPower, model.MiddlePower };
		int[] nums = { model.RefreshNum, model.HammerNum, model.ChangeNum, model.MagicWandNum, model.AddFiveNum, model.SmallPowerNum, model.MiddlePowerNum };
		for (int i = 0; i < ids.Length; i++)
		{
			// Slots whose ID is 0 are left out. Counts are never checked, so a non-zero ID with a
			// count of 0 is still sent.
			if (ids[i] != 0)
			{
				TalviNia.GameItem item = new TalviNia.GameItem();
				item.itemId = ids[i];
				item.itemCount = nums[i];
				items.Add(item);
			}
		}
		UpdatePlayerItems("signin", items);
	}

	/// <summary>
	/// 获得一件物品（如购买）
	/// </summary>
	public void UpdatePlayerItemInfo(string reason, int itemId, int itemCount)
	{
		TalviNia.GameItem item = new TalviNia.GameItem();
		item.itemId = itemId;
		item.itemCount = itemCount;
		UpdatePlayerItems(reason, new List<TalviNia.GameItem> { item });
	}

	/// <summary>
	/// 获得物品（产出），reason 为来源
	/// </summary>
	public void UpdatePlayerItems(string reason, List<TalviNia.GameItem> items)
	{
		TalviNia.PlayerRequest request = Create(NetMsgDefine.REQUEST_SERVER_PRODUCE);
		request.produceInfo = new TalviNia.GameProduce();
		request.produceInfo.reasonId = reason;
		// An empty items list still sends a request, just with no entries.
		request.produceInfo.produceList.AddRange(items);
		Send(request);
	}

	/// <summary>
	/// 消耗：花 price（paidType 货币）得到 itemCount 个 itemId
	/// </summary>
	public void UpdatePlayerConsume(int itemId, int paidType, int price, int itemCount)
	{
		TalviNia.PlayerRequest request = Create(NetMsgDefine.REQUEST_PLAYER_CONSUME);
		request.consumeInfo = new TalviNia.GameConsumeInfo();
		request.consumeInfo.itemId = itemId;
		request.consumeInfo.paidType = paidType;
		request.consumeInfo.price = price;
		request.consumeInfo.itemCount = itemCount;
		Send(request);
	}

	/// <summary>
	/// 过关结果（关卡和星数）
	/// </summary>
	public void UpdateLevelInfo(string reason, TalviNia.GameLevelInfo levelInfo)
	{
		TalviNia.PlayerRequest request = Create(NetMsgDefine.REQUEST_AFTER_WIN);
		request.levelInfo = levelInfo;
		Debug.Log("level info (" + reason + ") : " + levelInfo.level + " star " + levelInfo.star);
		Send(request);
	}

	/// <summary>
	/// 充值金额
	/// </summary>
	public void UpdatePlayerPaid(int money)
	{
		TalviNia.PlayerRequest request = Create(NetMsgDefine.REQUEST_PLAYER_PAID);
		request.paidInfo = new TalviNia.GamePaidInfo();
		request.paidInfo.money = money;
		// Every paid report sent from here uses orderStatus 1.
		request.paidInfo.orderStatus = 1;
		Send(request);
	}

	private TalviNia.PlayerRequest Create(string cmd)
	{
		NorberoHTTPMsgManager client = TcpMsgManager.Instance.gameclient;
		// Every request is tagged with the game client's current UserID.
		return client.CreateClientMessage(cmd, client.UserID);
	}

	private void Send(TalviNia.PlayerRequest request)
	{
		TcpMsgManager.Instance.gameclient.SendMessage(request, null, null, false);
	}
}
