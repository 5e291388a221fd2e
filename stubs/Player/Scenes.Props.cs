// The level's prop bar (five prop buttons with icon, count and name) and the billing
// answer target in the level, the revive panel (Prefabs/Widgets/Prop, out of steps), the prop-limit tip,
// and the hall tutorial's objects (TeachingManger with its schedule nodes and limit panel).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterProps()
		{
			Engine.RegisterPrefab("Prefabs/Widgets/Prop", root =>
			{
				Prop prop = root.AddComponent<Prop>();
				prop.PropText = Child(root, "Text").AddComponent<UILabel>();
				GameObject time = Child(root, "Time");
				prop.Num = Child(time, "Num").AddComponent<UISprite>();
				prop.Num1 = Child(time, "Num1").AddComponent<UISprite>();
				GameObject bg = Child(root, "BG");
				Button(bg, "OKSprite", prop, "HavePropContinue").gameObject.AddComponent<UILabel>().text = "继续（购买）";
				UIButton use = Button(bg, "CancelSprite", prop, "NoHaveProp");
				use.gameObject.AddComponent<UILabel>().text = "继续（加五步）";
				prop.propsLabel = Child(use.gameObject, "Count").AddComponent<UILabel>();
				Button(root, "Close", prop, "CloseButton").gameObject.AddComponent<UILabel>().text = "关闭";
			});
			Engine.RegisterPrefab("Prefabs/Widgets/PropLimit", root =>
			{
				root.AddComponent<SelfDestroy>();
				Child(root, "Text").AddComponent<UILabel>().text = "本关这个道具已经用完了";
			});
		}

		/// <summary>The level's prop bar: Tool1..Tool5 (refresh, hammer, +5 steps, swap, wand); BuyCtrl answers the in-level purchases.</summary>
		static void PropBar(GamePropsCtrl bar)
		{
			// the bottom bar is its own scroll panel (BottomTools pins it once the level scores)
			bar.gameObject.AddComponent<UIPanel>();
			bar.gameObject.AddComponent<UIScrollView>();
			BottomTools bottom = bar.gameObject.AddComponent<BottomTools>();
			bottom.bottomTools = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				GameObject tool = bottom.bottomTools[i] = Child(bar.gameObject, "Tool" + (i + 1));
				tool.AddComponent<PropsButton>().BtnTag = tool.name;
				tool.AddComponent<BoxCollider>();
				bar.propsBg[i] = tool.AddComponent<UISprite>();
				bar.propsIcon[i] = Child(tool, "Icon").AddComponent<UISprite>();
				bar.propseNumSpritBg[i] = Child(tool, "NumBg").AddComponent<UISprite>();
				bar.propsNumLabel[i] = Child(bar.propseNumSpritBg[i].gameObject, "Num").AddComponent<UILabel>();
				bar.propsName[i] = Child(tool, "Name").AddComponent<UILabel>();
			}
			Billing();
		}

		/// <summary>The hall tutorial: switched off in its Awake (TeachingFinish), it hides its own root.</summary>
		static void Teaching()
		{
			GameObject root = new GameObject("Teaching");
			GameObject limit = Child(root, "LimitPanel");
			for (int i = 0; i < 4; i++) limit.AddComponent<BoxCollider>();
			GameObject nodes = Child(root, "Schedules");
			TeachingManger teaching = nodes.AddComponent<TeachingManger>();
			teaching.LimitPanel = limit.transform;
			teaching.Label_Tip = Child(root, "Tip").AddComponent<UILabel>();
			teaching.mark = Child(root, "Mark").AddComponent<UISprite>();
			nodes.AddComponent<LevelSpecialTreatment>().DialogNextButton = Child(root, "Button-Next");
			TeachingSchedule first = Child(nodes, "Schedule1").AddComponent<TeachingSchedule>();
			first.Node = 1;
			first.ScheduleTarget = new GameObject[1];
		}
	}
}
