/*
 * Credits purchased gold. BuyGold applies the shop item's gold straight away by calling
 * OnBuyGoldSuccess.
 */
using UnityEngine;
using ZendeLix;

public class PlayerBuyManager : Singleton<PlayerBuyManager>
{
	public delegate void BuyGoldCallBack(int id);
	
	private int player_gold;
	public GoldPanel goldPanel;
	public PlayerBuyManager()
	{
		Init();
	}
	
	private void Init()
	{

	}
	
	//购买金币成功以后更改玩家的金币数，界面上的金币数
	public void OnBuyGoldSuccess(int id)
	{
		player_gold = Singleton<PlayerPropMgr>.Instance.Gold;
		ModelShopItem model = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, id);
		// For example, 500 gold plus a Value of 100 stores 600, and the hall's gold display is
		// then refreshed.
		player_gold += model.Value;
		Singleton<PlayerPropMgr>.Instance.Gold = player_gold;

        GameHallSceneCtrl.Instance.GetGoldObj();//陶罐金币
	}
	
	//购买失败
	public void OnBuyFailed(int id)
	{

	}

	public void BuyGold(int id, BuyGoldCallBack buySuccess, BuyGoldCallBack buyFailed)
	{
		OnBuyGoldSuccess (id);

	}
}
