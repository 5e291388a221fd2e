// The scene table's GameScene (a level: MainGameManager and MatchGameManager on one object with the
// board Root, the HUD, goals, prop bar) and the board's prefabs (grid, piece, blocks, effects, tips).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterGameScene()
		{
			Engine.RegisterScene("GameScene", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<GameScene>();
				GameObject cam = Camera(ui);
				ui.AddComponent<GameSceneCtrl>().TopObj = Child(cam, "Top");
				// the hub's Load* members open the level's tips; its hall part (Start: the map) is switched off here
				ui.AddComponent<PowerFree>(); // the guide's end asks the server for free power
				ui.AddComponent<PowerManager>(); // and stores the server's answer
				GameHallSceneCtrl hub = ui.AddComponent<GameHallSceneCtrl>();
				hub.uiRoot = cam.transform;
				hub.enabled = false;

				GameObject game = Child(ui, "MainGame");
				MatchGameManager match = game.AddComponent<MatchGameManager>();
				match.Root = Child(game, "Root");
				match.Root.AddComponent<GameTable>(); // the board's root
				game.AddComponent<MainGameManager>();

				GameObject hud = Child(cam, "Hud");
				GameBgUI bg = hud.AddComponent<GameBgUI>();
				bg.StepNum = Child(hud, "Steps").AddComponent<UILabel>();
				bg.ScoreNum = Child(hud, "Score").AddComponent<UILabel>();
				hud.AddComponent<GameUICtl>();
				hud.AddComponent<GameIngEffect>();
				// the star bottles: a click shows the star's score for two seconds
				foreach (string bottle in new[] { "OneStarGold", "TwoStarGold", "ThreeStarGold" })
				{
					GameObject go = Child(hud, bottle);
					go.AddComponent<UILabel>();
					go.AddComponent<BoxCollider>();
					go.AddComponent<BottleStarValue>();
				}
				WinConditionShow goals = Child(hud, "Goals").AddComponent<WinConditionShow>();
				goals.offsets = new Vector3[4];
				goals.showDownNumValue = new UILabel[4];
				for (int i = 0; i < 4; i++)
				{
					GameObject goal = Child(goals.gameObject, "Goal" + i);
					goal.AddComponent<UITexture>();
					goals.showDownNumValue[i] = Child(goal, "Left").AddComponent<UILabel>();
				}
				GamePropsCtrl props = Child(cam, "Props").AddComponent<GamePropsCtrl>();
				props.gameObject.AddComponent<TempPropsUse>(); // moves the win rewards' icons
				props.gameObject.AddComponent<TemTimeControl>(); // the start props' timer
				PropBar(props);
				Child(cam, "Role").AddComponent<GameRoleCtrl>();
				FuzzyScript fuzzy = Child(cam, "Fuzzy").AddComponent<FuzzyScript>();
				fuzzy.obj = Child(fuzzy.gameObject, "Bg");
				fuzzy.obj.SetActive(false);
			});

			Engine.RegisterPrefab("baseGrid", go =>
			{
				go.AddComponent<GameGrid>();
			});
			Engine.RegisterPrefab("baseItem", go =>
			{
				GameItem item = go.AddComponent<GameItem>();
				go.AddComponent<ItemMoveCtl>();
				GameObject render = Child(go, "render");
				item.mrender = render.AddComponent<MeshRenderer>();
				item.mAnim = render.AddComponent<Animation>();
			});
			Engine.RegisterPrefab("CreatPoint", go => go.AddComponent<SCreatePoint>());
			Engine.RegisterPrefab("Ice", go => go.AddComponent<SIce>());
			Engine.RegisterPrefab("Snow", go => go.AddComponent<SSnow>());
			Engine.RegisterPrefab("Rope", go => go.AddComponent<SRope>());
			Engine.RegisterPrefab("GoldOut", go => go.AddComponent<SGoldOut>());
			Engine.RegisterPrefab("Cirrus", go => go.AddComponent<SCirrus>());
			Engine.RegisterPrefab("TelDoor", go => go.AddComponent<STelDoor>());
			Engine.RegisterPrefab("poison", go => go.AddComponent<SPoison>());
			foreach (string p in new[] { "MagicBall", "Monster", "Coin" })
				Engine.RegisterPrefab(p, go => go.AddComponent<BaseItemProperty>());
			Engine.RegisterPrefab("ItemForEffect", go =>
			{
				ItemForEffect ife = go.AddComponent<ItemForEffect>();
				ife.render = go.AddComponent<MeshRenderer>();
				ife.moveCtl = go.AddComponent<EffctItemMoveCtl>();
			});
			// the effects a level plays (table 116's Path): a renderer with its animation, as the special pieces' looks need
			foreach (int id in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 27, 28, 37, 38, 40, 41, 44, 45, 46, 47 })
				Engine.RegisterPrefab(ZendeLix.DataManager.Instance.GetModel<ModelEffect>(116, id).Path, go =>
				{
					go.AddComponent<MeshRenderer>();
					go.AddComponent<Animation>();
					if (id == 13) go.AddComponent<TemPropAnimation>(); // the +5 steps prop's flying effect: nobody else removes it
				});
			foreach (string tip in new[] { "WinCondition", "FreshBigRandomTip", "CombosText" })
				Engine.RegisterPrefab("Prefabs/Widgets/" + tip, go =>
				{
					go.AddComponent<SelfDestroy>();
					if (tip == "WinCondition") go.AddComponent<ClickNewGuide>(); // a click on the goals tip starts the level at once
					if (tip == "FreshBigRandomTip") go.AddComponent<FreshEffect>(); // falls across the board until the reshuffle
					Child(go, "Text").AddComponent<UISprite>();
				});
		}
	}
}
