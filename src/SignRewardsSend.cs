/*
 * Grants daily sign-in rewards. RewardsSend looks up the reward row for a day, adds its gold and
 * silver to the player, and adds each item whose id is nonzero as a GAME prop with that item's
 * count. It then reports the row to OperationClient. replevinSend adds a given gold amount and
 * reports a consumption record. GetInstance creates one instance lazily and binds its package to
 * PlayerInfo.
 */
using UnityEngine;

using ZendeLix;

public class SignRewardsSend {

	static SignRewardsSend instance;

	public PlayerInfo package;
	
	ModelSignRewards model;
	
	int SilverMoney,
		GoldMoney,
		SmallPower,
		MiddlePower,
		Hammer,
		AddFive,
		Refresh,
		LastStep,
		Change,
		MagicWand;

	public SignRewardsSend(){

	}
		
	public static SignRewardsSend GetInstance ()
	{

		if (instance == null) {
			instance = new SignRewardsSend ();
			instance.package = PlayerInfo.GetInstence ();

		}
		return instance;
	}
	
	public void RewardsSend(int signDay){
		// If RewardsSend is called on an instance built with the public constructor, GetInstance
		// returns that instance from then on.
		instance = this;
		if (signDay > 31){
			return;
		}
		
		// Days above 31 never reach this lookup. A day with no row leaves gold, silver and items
		// unchanged and skips the report.
		model = Singleton<DataManager>.Instance.GetModel<ModelSignRewards>((int)EC_DataModel.ModelSignRewards_ID, signDay);
		
		if (model == null)
		{
			Debug.Log("!!!! Error!!!!  Receive signDay over 31!!");
			return;
		}

		Singleton<PlayerPropMgr>.Instance.Gold += model.GoldMoney;
		Singleton<PlayerPropMgr>.Instance.Silver += model.SilverMoney;

		if(model.Refresh != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.Refresh,model.RefreshNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.Hammer != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.Hammer,model.HammerNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.Change != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.Change,model.ChangeNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.MagicWand != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.MagicWand,model.MagicWandNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.AddFive != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.AddFive,model.AddFiveNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.SmallPower != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.SmallPower,model.SmallPowerNum,PlayerPropMgr.EPropType.GAME);
		}
		if(model.MiddlePower != 0){
			Singleton<PlayerPropMgr>.Instance.AddPropItem(model.MiddlePower,model.MiddlePowerNum,PlayerPropMgr.EPropType.GAME);
		}
		Singleton<OperationClient>.Instance.SigninProduce (model);
	}

	public void replevinSend(int replevinMoney)
	{
	   Singleton<PlayerPropMgr>.Instance.Gold += replevinMoney;
       //统计!
	   Singleton<OperationClient>.Instance.UpdatePlayerConsume(0, 0, 10, 1);
	}
}
