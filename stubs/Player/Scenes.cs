// The scene table: what each Unity scene of the game holds (root objects, the game's components on
// them, the fields the editor set). Fields left null that hold engine or NGUI objects get blank
// placeholder children from the engine stand-in, as DESIGN.md says.
using System;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>The first scene of the build (the one holding LogoScene).</summary>
		public const string First = "Logo";

		public static void Register()
		{
			Engine.RegisterScene("Logo", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<LogoScene>();
				ui.AddComponent<ClientTool>().m_sScreenManager = ScreenManager.Instance;
				new GameObject("NetTipsUI").AddComponent<NetTipsUIHelper>(); // the net waiting tip, kept across scenes
			});

			Engine.RegisterScene("StartGame", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<StartGameScene>();
				GameObject panel = Child(Camera(ui), "StartPanel");
				Button(panel, "StartButton", panel.AddComponent<StartGame>(), "GameStart");
				Button(panel, "LoginButton", panel.AddComponent<LoginControll>(), "Start_Btn_OnClick");
				UILabel version = Child(panel, "VersionLbl").AddComponent<UILabel>();
				new GameObject("DynamicNetManager").AddComponent<DynamicNetManager>().VersionLbl = version;
			});

			Engine.RegisterScene("LoadingAssets", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<LoadingAssetsScene>();
				Child(Camera(ui), "LoadAssets").AddComponent<LoadAssets>();
			});

			Engine.RegisterScene("Loading", () =>
			{
				GameObject ui = UIRoot();
				ui.AddComponent<LoadingScene>();
				GameObject panel = Child(Camera(ui), "LoadingPanel");
				panel.AddComponent<LoadingManager>();
				GameObject tip = Child(panel, "Tip");
				tip.AddComponent<UILabel>();
				tip.AddComponent<LoadingTips>();
				LoadingAni ani = Child(panel, "LoadingPoints").AddComponent<LoadingAni>();
				ani.LodingPoint = new Animator[6];
				for (int i = 0; i < 6; i++)
				{
					ani.LodingPoint[i] = Child(ani.gameObject, "Point" + i).AddComponent<Animator>();
					ani.LodingPoint[i].enabled = false;
				}
				LoadRandomRole role = Child(panel, "Roles").AddComponent<LoadRandomRole>();
				role.prefabs = new GameObject[3];
				for (int i = 0; i < 3; i++)
				{
					role.prefabs[i] = Child(role.gameObject, "Role" + i);
					role.prefabs[i].SetActive(false);
				}
			});

			Engine.RegisterScene("Scene_1", () => UIRoot().AddComponent<ScreenTest_1>());
			Engine.RegisterScene("Scene_2", () => UIRoot().AddComponent<ScreenTest_2>());
			Engine.RegisterScene("LoadingSceneTest", () => UIRoot().AddComponent<LoadingScreenTest>());
			RegisterHall();
			RegisterMisc();
			RegisterRoles();
			RegisterShop();
			RegisterPower();
			RegisterSign();
			RegisterGameScene();
			RegisterFinish();
			RegisterProps();
		}

		/// <summary>NGUI's root with its camera (tagged MainCamera, with UICamera); the UI hangs under the camera.</summary>
		static GameObject UIRoot()
		{
			GameObject root = new GameObject("UI Root");
			GameObject cam = Child(root, "Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<UICamera>();
			return root;
		}

		static GameObject Camera(GameObject uiRoot) { return uiRoot.transform.Find("Camera").gameObject; }

		static GameObject Child(GameObject parent, string name)
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		/// <summary>A button whose click calls target.method (the onClick the editor set).</summary>
		static UIButton Button(GameObject parent, string name, MonoBehaviour target, string method)
		{
			UIButton b = Child(parent, name).AddComponent<UIButton>();
			b.onClick.Add(new EventDelegate(target, method));
			return b;
		}
	}
}
