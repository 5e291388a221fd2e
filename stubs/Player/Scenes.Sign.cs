// The GameHall scene's sign and activity objects and their prefabs: the sign button and calendar, the reward
// tooltip and sign tips, the exchange-code panel and its prize list, the lottery wheel, and the
// activity panel with its tabs and pages: the objects these scripts reach, with the fields the editor set.
using System;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterSign()
		{
			Engine.RegisterPrefab("Prefabs/GameHall/JoinNetTip", root =>
			{
				root.AddComponent<SelfDestroy>();
				Child(root, "LabelTip").AddComponent<UILabel>();
			});
			Engine.RegisterPrefab("Prefabs/SignPrefabs/SignAnimation", root => root.AddComponent<UISprite>().spriteName = "qd_texiao");
			// the sign's silver: coins that MainHallSilverEff sends one by one (EffAnimation) to the silver panel
			Engine.RegisterPrefab("Prefabs/SignPrefabs/SilverEff", root =>
			{
				root.AddComponent<MainHallSilverEff>();
				for (int i = 1; i <= 5; i++) Child(root, "Silver" + i).AddComponent<UISprite>().spriteName = "zjm_icon_03";
			});
			Tip("Prefabs/SignPrefabs/SignSuccess", "签到成功", false, "NextSay");
			Tip("Prefabs/SignPrefabs/RepeatSign", "今天已经签到过了", false, "NextSay");
			Tip("Prefabs/SignPrefabs/ReplevinNoMoney", "金币不足，补签需要10金币", true, "NextSay", "GoBuyGold");
			Tip("Prefabs/SignPrefabs/ReplevinRepeat", "没有可以补签的日子", true);

			Engine.RegisterPrefab("Prefabs/SignPrefabs/SignUI", root =>
			{
				root.tag = "UIScore";
				SignRoot signRoot = root.AddComponent<SignRoot>();
				GameObject dialog = Child(root, "Dialog");
				TweenPosTool tween = dialog.AddComponent<TweenPosTool>();
				tween.hidePos = new Vector3(0, -800, 0);
				GameObject days = Child(dialog, "Days");
				days.AddComponent<SignTagPos>();
				GameObject lines = Child(dialog, "Lines");
				GameObject button = Child(dialog, "SignButton");
				button.AddComponent<UISprite>();
				button.AddComponent<BoxCollider>();
				UISign sign = button.AddComponent<UISign>();
				sign.uiSignSprite = new UISprite[30];
				sign.moneyBetweenBgSprite = new UISprite[30];
				for (int i = 0; i < 30; i++)
				{
					GameObject cell = Child(days, "Day" + (i + 1));
					sign.uiSignSprite[i] = cell.AddComponent<UISprite>();
					cell.AddComponent<BoxCollider>();
					cell.AddComponent<SignButTag>().butTag = i + 1;
					sign.moneyBetweenBgSprite[i] = Child(lines, "Line" + (i + 1)).AddComponent<UISprite>();
				}
				sign.signButtonLabel = Child(button, "Label").AddComponent<UILabel>();
				sign.showClearDays = Child(dialog, "ClearDays").AddComponent<UILabel>();
				sign.addSign = Child(dialog, "AddSign");
				sign.addSign.AddComponent<BoxCollider>();
				sign.addSign.AddComponent<Replevin>();
				Button(dialog, "CloseButton", signRoot, "CloseSignDialog");
			});

			Engine.RegisterPrefab("Prefabs/SignPrefabs/RewardsTip", root =>
			{
				root.tag = "SignRewards";
				root.AddComponent<SelfDestroy>();
				Child(root, "TipLabel").AddComponent<UILabel>();
				Child(root, "SignRewardsSpriteBg").AddComponent<UISprite>();
				for (int i = 1; i <= 7; i++)
				{
					Child(root, "SignRewardsBg" + i).AddComponent<UISprite>();
					Child(root, "SignRewardsSmallLogo" + i).AddComponent<UISprite>();
					Child(root, "Label_RewardNumber" + i).AddComponent<UILabel>();
				}
			});

			// exchange codes: the code panel, the prize list after a code is taken
			Engine.RegisterPrefab("Prefabs/Prize/Prize", root =>
			{
				prizes panel = root.AddComponent<prizes>();
				panel.Uilabel = Child(root, "Input").AddComponent<UILabel>();
				Button(root, "SendButton", panel, "SendMess");
				Button(root, "CloseButton", panel, "CloseBtn");
			});
			Engine.RegisterPrefab("Prefabs/Prize/PrizeOk", root =>
			{
				prizes panel = root.AddComponent<prizes>();
				root.AddComponent<PropIconItemGridInit>().grid = Child(root, "Grid").AddComponent<UIGrid>();
				Button(root, "OkButton", panel, "QueOk");
			});
			Engine.RegisterPrefab("Prefabs/Prize/PrizeItem", root => root.AddComponent<PrizeIcoManage>());

			// the lottery wheel: eight prizes (item id, count) round the wheel
			Engine.RegisterPrefab("Prefabs/Gambling/Panel", root =>
			{
				RunControl run = root.AddComponent<RunControl>();
				run.wheel = Child(root, "Wheel").transform;
				run.prizeIds = new[] { 74, 75, 6, 8, 74, 11, 75, 7 };
				run.prizeCounts = new[] { 50, 2, 1, 1, 100, 1, 5, 1 };
				run.timeLabel = Child(root, "Times").AddComponent<UILabel>();
				run.rewardLabel = Child(root, "Reward").AddComponent<UILabel>();
				Button(root, "StartButton", run, "StartRun");
			});

			// activity pages: a row per item, each with its fetch button (the page's fetch request, item number)
			string[] pages = { "FirstRecharge", "SevenDays", "ConsumptionReturn", "RechargeCumulative" };
			int[] rows = { 1, 7, 2, 3 };
			for (int p = 0; p < pages.Length; p++)
			{
				string fetch = (20 + 2 * p).ToString("0000");
				int count = rows[p];
				Type page = p == 0 ? typeof(FirstRecharge) : p == 1 ? typeof(SevenDays) : p == 3 ? typeof(RechargeCumulative) : typeof(Activities);
				Engine.RegisterPrefab("Prefabs/Activities/" + pages[p], root =>
				{
					Activities activity = (Activities)root.AddComponent(page);
					activity.nowNum = Child(root, "NowNum").AddComponent<UILabel>();
					activity.items = new UILabel[count];
					for (int i = 0; i < count; i++)
					{
						int index = i + 1;
						activity.items[i] = Child(root, "Item" + index).AddComponent<UILabel>();
						Child(activity.items[i].gameObject, "FetchButton").AddComponent<UIButton>().onClick.Add(new EventDelegate(() => ActivitiesManager.Instance.SendMessage(fetch, index)));
					}
				});
			}
		}

		/// <summary>The hall's sign, exchange-code, lottery and activity buttons, the silver panel, and the activity panel.</summary>
		static void SignHall(GameObject ui, GameHallSceneCtrl hall)
		{
			GameObject cam = Camera(ui);
			GameObject header = cam.transform.Find("Header").gameObject;
			hall.m_silver = Child(header, "Silver").AddComponent<SilverPanel>();
			hall.m_silver.sprite = Child(hall.m_silver.gameObject, "Icon").AddComponent<UISprite>();

			hall.singBut = Child(cam, "SignButton");
			hall.singBut.AddComponent<BoxCollider>();
			hall.singBut.AddComponent<SignShow>();
			hall.singBut.AddComponent<SignAnimation>();
			Button(cam, "PrizeButton", Child(cam, "Prize").AddComponent<PrizesShow>(), "PrizeBtn");
			Button(cam, "LotteryButton", Child(cam, "Lottery").AddComponent<CJPD>(), "IsLeve");

			// the activity panel, shown by its hall button; a tab asks the server for its page
			GameObject panel = Child(hall.uiRoot.gameObject, "ActivitiesPanel");
			panel.SetActive(false);
			panel.AddComponent<ActivitiesManager>().pageRoot = Child(panel, "Pages").transform;
			panel.AddComponent<TagAniMgr>();
			string[] requests = { "0019", "0025", "0029", "0021" };
			for (int i = 0; i < 4; i++)
			{
				string request = requests[i];
				UIToggle tab = Child(panel, "Tag" + (i + 1)).AddComponent<UIToggle>();
				tab.group = 1;
				tab.gameObject.AddComponent<UILabel>().text = i == 0 ? "首充" : i == 1 ? "累计充值" : i == 2 ? "月卡" : "七日";
				Child(Child(tab.gameObject, "Buddle"), "Num").AddComponent<UILabel>();
				tab.transform.Find("Buddle").gameObject.AddComponent<UISprite>();
				tab.onChange.Add(new EventDelegate(() => { if (UIToggle.current.value && request != "0029") ActivitiesManager.Instance.SendMessage(request, 0); }));
			}
			Child(cam, "ActivityButton").AddComponent<UIButton>().onClick.Add(new EventDelegate(() => panel.SetActive(true)));
			Child(panel, "CloseButton").AddComponent<UIButton>().onClick.Add(new EventDelegate(() => panel.SetActive(false)));
		}

		/// <summary>A sign tip: its text, and buttons (SignGameButton) that close it or go on.</summary>
		static void Tip(string path, string text, bool selfDestroy, params string[] buttons)
		{
			Engine.RegisterPrefab(path, root =>
			{
				root.AddComponent<UIPanel>();
				if (selfDestroy) root.AddComponent<SelfDestroy>();
				Child(root, "Label").AddComponent<UILabel>().text = text;
				foreach (string b in buttons)
				{
					GameObject go = Child(root, b);
					go.AddComponent<BoxCollider>();
					go.AddComponent<SignGameButton>().btnTag = b;
				}
			});
		}
	}
}
