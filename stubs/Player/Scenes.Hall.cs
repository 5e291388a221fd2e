// The GameHall scene and its prefabs (level node, level dialog, power panel, lock panel, tips):
// the objects the hall's scripts reach, with the fields the editor set.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterHall()
		{
			Engine.RegisterPrefab("Prefabs/GameHall/LevelPrefab", root =>
			{
				LevelPointController node = root.AddComponent<LevelPointController>();
				root.AddComponent<BoxCollider>();
				root.AddComponent<UIButton>().onClick.Add(new EventDelegate(node, "ClickBtn"));
				node.spStars = new UISprite[3];
				for (int i = 0; i < 3; i++) node.spStars[i] = Child(root, "Star" + i).AddComponent<UISprite>();
			});

			Engine.RegisterPrefab("Prefabs/GameHall/Panel-levelReadyDialog", root =>
			{
				LevelDialogManager dialog = Child(root, "Dialog").AddComponent<LevelDialogManager>();
				dialog.StarEvaluation = Child(dialog.gameObject, "Stars").AddComponent<StarInfo>();
				dialog.StarEvaluation.Stars = new UISprite[3];
				for (int i = 0; i < 3; i++) dialog.StarEvaluation.Stars[i] = Child(dialog.StarEvaluation.gameObject, "Star" + i).AddComponent<UISprite>();
				dialog.LevelTaskInfo = Child(dialog.gameObject, "Task").AddComponent<LevelTask>();
				dialog.LevelTaskInfo.Label_TargetDescribe = Child(dialog.LevelTaskInfo.gameObject, "Goal").AddComponent<UILabel>();
				Button(dialog.gameObject, "StartButton", dialog, "StartGame");
				Button(dialog.gameObject, "CloseButton", dialog, "Close_Btn_Click");
				RolePanel(dialog.gameObject);
				PropBag(dialog.gameObject);
			});

			Engine.RegisterPrefab("Prefabs/GameHall/PowerPanel", PowerPanel);

			Engine.RegisterPrefab("Prefabs/GameHall/LevelLock", root =>
			{
				root.AddComponent<LevelLockManger>();
				Child(root, "BuyBtn").AddComponent<LockButton>();
				Child(root, "LockCloseBtn").AddComponent<LockButton>();
			});
			Engine.RegisterPrefab("Prefabs/GameHall/WordTip", root => Button(root, "Tip", root.AddComponent<WordTipCtrl>(), "ClickTip"));
			Engine.RegisterPrefab("Prefabs/GameHall/PowerBG", root => root.AddComponent<UISprite>());

			Engine.RegisterScene("GameHall", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<GameHallScene>();
				GameHallSceneCtrl hall = ui.AddComponent<GameHallSceneCtrl>();
				FuzzyScript fuzzy = ui.AddComponent<FuzzyScript>();
				ui.AddComponent<AndroidBackKey>();
				ui.AddComponent<PowerFree>();
				ui.AddComponent<PowerManager>();
				GameObject cam = Camera(ui);
				cam.AddComponent<AddEffect>();

				// the map: level nodes on the paper, the camera scrolls over it
				GameObject map = Child(ui, "Map");
				MainPaperController paper = map.AddComponent<MainPaperController>();
				paper.LevelPrefab = Resources.Load<GameObject>("Prefabs/GameHall/LevelPrefab");
				paper.LevelsRoot = Child(map, "Levels");
				paper.PlayerHeadObj = Child(map, "PlayerHead");
				// the player's title: a quad over the head, its texture the saved title
				GameObject title = Child(paper.PlayerHeadObj, "NameTitle");
				title.AddComponent<MeshRenderer>();
				title.AddComponent<SetQuadTexture>();
				title.AddComponent<NameTitleManager>();
				paper.MaskPaper = Child(map, "Mask").AddComponent<UISprite>();
				paper.MaskPaper.gameObject.AddComponent<BoxCollider>();
				map.AddComponent<GuideCompassBtn>();
				UIGameHall uiHall = map.AddComponent<UIGameHall>();
				uiHall.objsRoot = paper.LevelsRoot.transform;
				uiHall.MainPaper = paper;
				hall.m_gLevels = paper.LevelsRoot;

				GameObject drag = Child(cam, "MapDrag");
				drag.AddComponent<BoxCollider>();
				drag.AddComponent<MeshRenderer>();
				drag.AddComponent<UILimitDrag>().CameraObj = cam.transform;

				// the header: power, diamonds, gold, and the settings drawer
				GameObject header = Child(cam, "Header");
				UIGameHallInterface top = header.AddComponent<UIGameHallInterface>();
				paper.UIGameHall = top;
				top.strengthIcon = Child(header, "Power");
				Child(top.strengthIcon, "Time").AddComponent<UILabel>();
				GameObject icon = Child(top.strengthIcon, "Icon");
				icon.AddComponent<UISprite>();
				Child(icon, "Value").AddComponent<UILabel>();
				top.strengthIcon.AddComponent<StrengIcon>().StrengthTime = top.strengthIcon.transform.GetChild(0).GetComponent<UILabel>();
				top.diamondIcon = Child(header, "Diamond").AddComponent<UILabel>();
				hall.m_lGold = Child(header, "Gold").AddComponent<UILabel>();
				hall.m_gStar = Child(header, "Star");
				hall.m_gStar.AddComponent<UILabel>();
				hall.m_gStar.AddComponent<GetStar>();
				Button(header, "SetButton", top, "ClickSettingBtn");
				top.settingBtnDir = header.transform.Find("SetButton").gameObject.AddComponent<UISprite>();
				GameObject drawer = Child(header, "SettingDrawer");
				top.tweenPos = drawer.AddComponent<TweenPosition>();
				top.tweenPos.from = new Vector3(0, 200, 0);
				top.tweenPos.to = new Vector3(0, -200, 0);
				SoundButton music = Child(drawer, "Music").AddComponent<SoundButton>();
				music.gameObject.AddComponent<UIToggle>();
				music.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(music, "SoundToggle"));
				GameObject menus = Child(drawer, "Menus");
				Child(menus.AddComponent<MenuBtns>().gameObject, "SystemSet"); // opens SystemSetUI
				// the option group's own fold button; the header's arrow folds it back
				top.Set_Btn = Child(drawer, "Set_Btn").transform;
				Set_BtnControll group = top.Set_Btn.gameObject.AddComponent<Set_BtnControll>();
				group.target = Child(top.Set_Btn.gameObject, "FoldButton");
				group.target.AddComponent<BoxCollider>();
				group.Arrow = group.target.AddComponent<UISprite>();
				group.Arrow.spriteName = "zhujiemian_anniu_07";
				group.buttons = menus;
				group.duration = 0.3f;
				group.endPos = new Vector3(0, -120, 0);
				group.Sprite = top.settingBtnDir;
				Button(menus, "Achieve", group, "Acheve_Btn_OnClick"); // the achievement button opens its panel
				group.m_Achieve = Child(cam, "AchievePanel");
				group.m_Achieve.SetActive(false);
				Button(drawer, "Share", ui.AddComponent<SendMessageToAndroid>(), "CreatShare");

				// panels and tips open here, above the map
				hall.uiRoot = Child(cam, "Panels").transform;
				fuzzy.obj = Child(hall.uiRoot.gameObject, "FuzzyBg");
				fuzzy.obj.SetActive(false);
				HeaderWindows(hall.uiRoot.gameObject, top);
				RoleHallPanels(hall);
				Shop(hall, top);
				SignHall(ui, hall);
				Teaching();
			});
		}

		/// <summary>The power panel: bottles used from stock or bought with gold, refill with gold, close.</summary>
		static void PowerPanel(GameObject root)
		{
			RestoreStrength power = root.AddComponent<RestoreStrength>();
			for (int i = 0; i < 3; i++) power.Gold[i] = Child(root, "Gold" + i).AddComponent<UISprite>();
			for (int i = 0; i < 6; i++) power.PropLabel[i] = Child(root, "Prop" + i).AddComponent<UILabel>();
			Button(root, "CloseButton", power, "Close_Btn_Click");
			Button(root, "Bottle1", power, "PropLittle");
			Button(root, "Bottle5", power, "PropMiddle");
			Button(root, "Bottle30", power, "PropLow");
			power.BuyStrength = Button(root, "BuyStrength", power, "GoldBuyStrength").gameObject.AddComponent<UILabel>();
		}

		/// <summary>The header's power and diamond buttons and their windows over the dark background: the power panel
		/// (its close hides the background with it) and the recharge panel (its close turns the background off).</summary>
		static void HeaderWindows(GameObject panels, UIGameHallInterface top)
		{
			top.strengthIcon.AddComponent<UIButton>().onClick.Add(new EventDelegate(top, "ClickPowerBtn"));
			top.diamondIcon.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(top, "ClickDiamondBtn"));
			GameObject power = Child(panels, "PowerWindow");
			top.BuyPhysicalStrengthWindow = power.AddComponent<UIPanel>();
			PowerPanel(power);
			top.BG_DarkWindow = Child(power, "DarkBG").AddComponent<UIPanel>();
			power.SetActive(false);
			GameObject window = Child(panels, "RechargeWindow");
			top.RechargeWindow = window.AddComponent<UIPanel>();
			Recharge recharge = RechargePanel(window);
			recharge.BG = top.BG_DarkWindow;
			Button(window, "CloseButton", recharge, "Close_Btn_Click");
			window.SetActive(false);
		}
	}
}
