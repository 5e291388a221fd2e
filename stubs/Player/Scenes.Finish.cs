// The end of a level: the win panel (Succeed with its stars and Next, the rewards part WinUIRewardsShow),
// the rewards' flying icons, and the defeat panel (Fail with retry and close).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterFinish()
		{
			Engine.RegisterPrefab("Prefabs/Widgets/Win", root =>
			{
				GameObject panel = Child(root, "Succeed_Panel");
				GameObject dialog = Child(panel, "Dialog");
				Succeed win = panel.AddComponent<Succeed>();
				win.dialog = dialog.transform;
				dialog.AddComponent<TweenPosTool>().hidePos = new Vector3(0, 1000, 0);
				win.faceBook = Child(panel, "FaceBook").transform;
				Child(win.faceBook.gameObject, "Share").AddComponent<TweenPosTool>().hidePos = new Vector3(0, -1000, 0);
				win.level_Script = Child(dialog, "Level").AddComponent<UILabel>();
				win.score_Script = Child(dialog, "Score").AddComponent<UILabel>();
				win.xingxing = new GameObject[3];
				for (int i = 0; i < 3; i++)
				{
					win.xingxing[i] = Child(dialog, "Star" + i);
					win.xingxing[i].AddComponent<WinStarEffect>();
				}
				Button(dialog, "Next", win, "Next_btn_OnClick");

				WinUIRewardsShow rewards = Child(dialog, "Rewards").AddComponent<WinUIRewardsShow>();
				GameObject r = rewards.gameObject;
				rewards.SilverMoneyGameObject = Child(r, "Silver");
				rewards.silverLabel = Child(rewards.SilverMoneyGameObject, "Value").AddComponent<UILabel>();
				rewards.PowerGameObject = Child(r, "Power");
				rewards.strengLabel = Child(rewards.PowerGameObject, "Value").AddComponent<UILabel>();
				rewards.PropsGameObject = Child(r, "Gold");
				rewards.propLabel = Child(rewards.PropsGameObject, "Value").AddComponent<UILabel>();
				rewards.PropsSpriteObject = rewards.PropsGameObject.AddComponent<UISprite>();
				rewards.levelNumShow = Child(r, "Title").AddComponent<UILabel>();
			});
			foreach (string p in new[] { "SuitAnimation", "WinClothAnimation" })
				Engine.RegisterPrefab("Effect/Prefab/TemPropsAni/" + p, root =>
				{
					root.AddComponent<WinRewardsAnimation>();
					Child(root, "Frame").AddComponent<UISprite>();
					Child(root, "Icon").AddComponent<UITexture>();
				});

			Engine.RegisterPrefab("Prefabs/Widgets/Defeat", root =>
			{
				Fail fail = Child(root, "Fail_Panel").AddComponent<Fail>();
				fail.level_Script = Child(fail.gameObject, "Level").AddComponent<UILabel>();
				Button(fail.gameObject, "Again", fail, "Again_btn_OnClick");
				Button(fail.gameObject, "Close", fail, "Close_btn_OnClick");
			});
		}
	}
}
