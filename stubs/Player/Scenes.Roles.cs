// Roles and suits: the role panel prefabs (suit, startSuit, suit1), the suit items and their buy-state
// buttons, the buy-role dialog; the role part of the level dialog and the hall's buy-suit window and
// buy result panel. The objects the role scripts reach, with the fields the editor set.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterRoles()
		{
			System.Action<GameObject> role = root =>
			{
				RoleItem item = root.AddComponent<RoleItem>();
				root.AddComponent<BoxCollider>();
				root.AddComponent<UIDragScrollView>();
				item.NameLbl = Child(root, "NameLbl").AddComponent<UILabel>();
				item.SuitGrid = Child(root, "SuitGrid").AddComponent<UIGrid>();
			};
			Engine.RegisterPrefab("Prefabs/suit/suit", role);
			Engine.RegisterPrefab("Prefabs/suit/startSuit", role);
			Engine.RegisterPrefab("Prefabs/suit/suit1", root => root.AddComponent<UIDragScrollView>());

			Engine.RegisterPrefab("Prefabs/suit/suitItem", root =>
			{
				SuitItem item = root.AddComponent<SuitItem>();
				root.AddComponent<UIButton>().onClick.Add(new EventDelegate(item, "SeleSuit"));
				Child(root, "Icon").AddComponent<UITexture>();
				item.SeleObj = Child(root, "Sele");
				item.SeleObj.AddComponent<UISprite>().spriteName = "suit_sele";
				item.SeleObj.SetActive(false);
			});
			string[] states = { "购买", "已拥有", null, "非卖品" };
			for (int i = 0; i < states.Length; i++)
			{
				string state = states[i];
				if (state != null) Engine.RegisterPrefab("Prefabs/suit/suitItemBtn" + i, root => Child(root, "Label").AddComponent<UILabel>().text = state);
			}

			Engine.RegisterPrefab("Prefabs/suit/BuyRole", root =>
			{
				BuyRole buy = root.AddComponent<BuyRole>();
				Button(root, "OKButton", buy, "OKBtn");
				Button(root, "CloseButton", buy, "CloseBtn");
			});
		}

		/// <summary>The level dialog's role part: the chosen role with its suits, left/right to switch roles.</summary>
		static void RolePanel(GameObject dialog)
		{
			RoleSuitCtrl ctrl = RoleSuits(dialog, "Role", RoleSuitCtrl.SuitType.startGame);
			GameObject panel = ctrl.gameObject;
			Button(panel, "RoleLeft", ctrl, "SeleL");
			Button(panel, "RoleRight", ctrl, "SeleR");
			Button(panel, "SuitInfoButton", ctrl, "OpenStartSuitInfo");
			ctrl.StartSuitInfoObj = Child(panel, "SuitInfo");
			StartSuitInfo info = ctrl.StartSuitInfoObj.AddComponent<StartSuitInfo>();
			Button(info.gameObject, "CloseButton", info, "Close");
			ctrl.StartSuitInfoObj.SetActive(false);
		}

		/// <summary>A scrolled grid of roles with their suits: the chosen role (level dialog) or every role (shop).</summary>
		static RoleSuitCtrl RoleSuits(GameObject parent, string name, RoleSuitCtrl.SuitType type)
		{
			GameObject panel = Child(parent, name);
			RoleSuitCtrl ctrl = panel.AddComponent<RoleSuitCtrl>();
			panel.AddComponent<UIScrollView>();
			ctrl.Stype = type;
			ctrl.GridObj = Child(panel, "RoleGrid");
			ctrl.GridObj.AddComponent<UIGrid>();
			return ctrl;
		}

		/// <summary>The hall's buy-suit window (hidden) and the buy result panel.</summary>
		static void RoleHallPanels(GameHallSceneCtrl hall)
		{
			GameObject ui = Child(hall.uiRoot.gameObject, "BuySuitUI");
			BuySuitUICtrl buy = ui.AddComponent<BuySuitUICtrl>();
			buy.ExpObj = Child(ui, "Explain");
			buy.ExpObj.AddComponent<UIGrid>();
			Child(buy.ExpObj, "Line").AddComponent<UILabel>();
			Button(ui, "CloseButton", buy, "Close");
			ui.SetActive(false);
			hall.BuySuitUIObj = ui;

			BuyResultCtrl result = Child(hall.uiRoot.gameObject, "BuyResult").AddComponent<BuyResultCtrl>();
			result.SuccessObj = Child(result.gameObject, "Success");
			result.SuccessObj.AddComponent<UILabel>().text = "购买成功";
			result.SuccessObj.SetActive(false);
			result.FailObj = Child(result.gameObject, "Fail");
			result.FailObj.AddComponent<UILabel>().text = "购买失败";
			result.FailObj.SetActive(false);
		}
	}
}
