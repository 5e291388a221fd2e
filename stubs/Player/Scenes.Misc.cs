// The scene table's other panels: the hall's panels that the settings, dialog, share and friend scripts
// open (as prefabs), the language panel and a word tip as small scenes, and the test scenes.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterMisc()
		{
			// 系统设置界面 (FuzzyScript.SystemSetBg)
			Engine.RegisterPrefab("Prefabs/GameHall/SystemSetUI", root =>
			{
				root.AddComponent<SystemSetting>();
				GameObject list = Child(root, "List");
				foreach (string name in new[] { "4MusicBtn", "5AudioBtn" })
				{
					GameObject btn = Child(list, name);
					btn.AddComponent<UISprite>();
					Child(btn, "Label").AddComponent<UILabel>();
					Child(btn, "Sprite").AddComponent<UISprite>();
				}
				Child(root, "CloseBtn").AddComponent<LoadDestroy>().destroyGameObject = root;
			});

			// 语言界面
			Engine.RegisterScene("Language", () =>
			{
				GameObject cam = Camera(UIRoot());
				GameObject panel = Child(cam, "LanguagePanel");
				panel.SetActive(false);
				LanguageControl lc = panel.AddComponent<LanguageControl>();
				lc.BG = Child(cam, "BG").AddComponent<UIPanel>();
				lc.keep = Child(panel, "Keep").transform;
				lc.china_btn = Child(panel, "ChinaBtn").AddComponent<UIButton>();
				lc.china_btn.transform.localPosition = new Vector3(-100, 0, 0);
				lc.english_Btn = Child(panel, "EnglishBtn").AddComponent<UIButton>();
				lc.english_Btn.transform.localPosition = new Vector3(100, 0, 0);
				Button(panel, "OkBtn", lc, "Ok_Btn_Click");
				Button(panel, "CloseBtn", lc, "Cliose_Btn_OnClick");
				panel.SetActive(true);
			});

			// 对话框和文字提示
			Engine.RegisterPrefab("Prefabs/GameHall/MessageBox", root =>
			{
				MessageBoxCtl box = root.AddComponent<MessageBoxCtl>();
				box.TweenPosTarget = Child(root, "Window");
				box.lblTitile = Child(box.TweenPosTarget, "Title").AddComponent<UILabel>();
				box.lblText = Child(box.TweenPosTarget, "Text").AddComponent<UILabel>();
				box.AnimatObj = Child(box.TweenPosTarget, "Loading");
				box.BtnYes = Button(box.TweenPosTarget, "BtnYes", box, "ClickYes").gameObject;
				Child(box.BtnYes, "Label").AddComponent<UILabel>();
				box.BtnNo = Button(box.TweenPosTarget, "BtnNo", box, "ClickNo").gameObject;
				box.BtnCancel = Button(box.TweenPosTarget, "BtnCancel", box, "ClickCancel").gameObject;
				box.BtnClose = Button(box.TweenPosTarget, "BtnClose", box, "ClickCancel").gameObject;
			});
			Engine.RegisterScene("WordTip", () =>
				CreateObj.Instance.CreateObjByString(Camera(UIRoot()).transform, "Prefabs/GameHall/WordTip").GetComponent<WordTipCtrl>().WordId = 201);

			// 邀请好友/分享 (GameHallSceneCtrl.IsShare, LoadWx)
			Engine.RegisterPrefab("Prefabs/GameHall/InviteFriendsView", root =>
			{
				SendMessageToAndroid send = root.AddComponent<SendMessageToAndroid>();
				Button(root, "InviteBtn", send, "InviteFriends");
				Button(root, "ShareBtn", send, "WXShare");
				Child(root, "CloseBtn").AddComponent<LoadDestroy>().destroyGameObject = root;
			});
			Engine.RegisterPrefab("Prefabs/GameHall/WxSharing", root => root.AddComponent<SelfDestroy>());
			// 好友信息
			Engine.RegisterPrefab("Prefabs/GameHall/SmallPlayerInfo", root =>
			{
				SmallPlayerInfoCtl info = root.AddComponent<SmallPlayerInfoCtl>();
				info.lblName = Child(root, "Name").AddComponent<UILabel>();
				info.lblScore = Child(root, "Score").AddComponent<UILabel>();
			});

			// 测试界面
			Engine.RegisterScene("JsonTest", () => UIRoot().AddComponent<JsonTest>());
			Engine.RegisterScene("MainCity", () => UIRoot().AddComponent<MainCityScene>());
			Engine.RegisterScene("TestScript", () =>
			{
				GameObject cam = Camera(UIRoot());
				TestScript test = cam.AddComponent<TestScript>();
				test.pause = Child(cam, "PauseDialog");
				test.pause.AddComponent<ControlPauseDialog>();
				test.pause.SetActive(false);
				test.score = Child(cam, "ScoreDialog");
				test.score.AddComponent<ControlScoreDialog>();
				test.score.SetActive(false);
			});
			Engine.RegisterScene("Battle", () =>
			{
				GameObject cam = Camera(UIRoot());
				GameObject login = Child(cam, "LoginPanel");
				login.SetActive(false);
				GameObject battle = Child(cam, "BattlePanel");
				BattleControll bc = battle.AddComponent<BattleControll>();
				bc.loginPanel = login;
				bc.ColliderDotScript = Child(battle, "ColliderDot").AddComponent<ColliderDotControll>();
				for (int i = 0; i < 4; i++) Button(battle, "Item" + i, bc, "OnClick");
				Button(battle, "ReturnBtn", bc, "Return_Btn_OnClick");
				bc.passPanel = Child(cam, "PassPanel");
				PassControll pass = bc.passPanel.AddComponent<PassControll>();
				pass.battlePanle = battle;
				Button(bc.passPanel, "ReturnBtn", pass, "Return_Btn_OnClick");
				bc.passPanel.SetActive(false);
			});
			Engine.RegisterScene("Effects", () =>
			{
				GameObject cam = Camera(UIRoot());
				AnimatiedNodes nodes = Child(cam, "LoadingPoints").AddComponent<AnimatiedNodes>();
				nodes.LodingPoint = new GameObject[3];
				for (int i = 0; i < 3; i++) nodes.LodingPoint[i] = Child(nodes.gameObject, "Point" + i);
				GameObject queue = Child(cam, "RenderQueue");
				queue.AddComponent<TestRenderQueue>();
				Child(queue, "Mesh").AddComponent<MeshRenderer>().gameObject.AddComponent<SingleRenderQueue>();
				Child(cam, "Texture").AddComponent<MeshRenderer>().gameObject.AddComponent<TestTexture>();
				Child(cam, "Tip").AddComponent<UILabel>().gameObject.AddComponent<Tip>();
				GameObject sound = Child(cam, "SoundButton");
				sound.AddComponent<UIToggle>();
				sound.AddComponent<UIButton>().onClick.Add(new EventDelegate(sound.AddComponent<SoundButton>(), "SoundToggle"));
				Child(cam, "SoundControl").AddComponent<SoundControl>();
				Child(cam, "GameEffect").AddComponent<UIGameEffect>();
				Child(cam, "Task").AddComponent<CenterTask>();
				Child(cam, "FinishLevel").AddComponent<TestFinishLevel>();
				Child(cam, "gbox");
				new GameObject("UI Root(2D)").AddComponent<UI>();
			});
		}
	}
}
