// The power prefabs the hall opens: the lacking-gold tip of the power panel.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterPower()
		{
			Engine.RegisterPrefab("Prefabs/GameHall/LackGold", root =>
			{
				WordTipCtrl tip = root.AddComponent<WordTipCtrl>();
				tip.WordId = 2581;
				Button(root, "Tip", tip, "ClickTip");
			});
		}
	}
}
