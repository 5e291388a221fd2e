/*
 * Starts a fresh game and brings it to the hall, optionally writing prefs or save files first,
 * then checks the hall. The tests cover level icons from saved progress, the level dialog and its
 * five-power start, the power and recharge panels, map scrolling, and the header and settings
 * drawer.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class HallTests
	{
		/// <summary>
		/// beforeStart runs once the new data folder is set and before the player starts, so
		/// anything it writes is what the game loads.
		/// </summary>
		static Game Hall(System.Action<Game> beforeStart = null) { return new Game(null, beforeStart).ToHall(); }

		static string Icon(Game game, int level) { return game.Find<UISprite>("Levels/" + level + "/spIcon").spriteName; }

		/// <summary>
		/// Stores the power as JSON under "power", stamped with the current time.
		/// </summary>
		static void SetPower(int power) { PlayerPrefs.SetString("power", "{\"PowerValue\":" + power + ",\"lastTime\":\"" + System.DateTime.Now + "\"}"); }

		[Fact]
		public void ANewPlayerHasLevelOneOpenAndTheSavedProgressComesBack()
		{
			// A temp file carries PlayerPrefs.json into the second game, since each Game gets a
			// new data folder and deletes it on Dispose.
			string saved = Path.GetTempFileName();
			using (Game game = Hall())
			{
				// A new player: level 1 shows "dt_guanka_kai" and levels 2 to 4 show
				// "dt_guanka_suo".
				Assert.Equal(new[] { "dt_guanka_kai", "dt_guanka_suo", "dt_guanka_suo", "dt_guanka_suo" }, new[] { Icon(game, 1), Icon(game, 2), Icon(game, 3), Icon(game, 4) });
				Assert.True(PlayerPrefs.HasKey("playerData"));
				PlayerInfo.GetInstence().SetLevelStatus(1, eLevelStatus.cleared);
				PlayerInfo.GetInstence().GetPlayerLevelInfo(1).StarNumbers = 2;
				PlayerInfo.GetInstence().SetLevelStatus(2, eLevelStatus.opening);
				PlayerInfo.GetInstence().SavePlayerJason();
				File.Copy(Path.Combine(game.DataPath, "PlayerPrefs.json"), saved, true);
			}
			using (Game game = Hall(g => File.Copy(saved, Path.Combine(g.DataPath, "PlayerPrefs.json"))))
			{
				Assert.Equal(new[] { "dt_guanka_kai", "dt_guanka_kai", "dt_guanka_suo" }, new[] { Icon(game, 1), Icon(game, 2), Icon(game, 3) });
				// With stars named Star0 to Star2, the two saved stars light Star1 but not Star2.
				Assert.True(game.Find<UISprite>("Levels/1/Star1").enabled);
				Assert.False(game.Find<UISprite>("Levels/1/Star2").enabled);
			}
		}

		[Fact]
		public void ASaveWithSixteenLevelsClearedOpensTheHallWithTheHeadOnLevelSixteen()
		{
			// Runs before start: levels 1 to 16 are cleared, 16 is current and the progress is
			// saved.
			using (Game game = Hall(g => { for (int i = 1; i <= 16; i++) PlayerInfo.GetInstence().SetLevelStatus(i, eLevelStatus.cleared); PlayerInfo.GetInstence().SetCurLevel(16); PlayerInfo.GetInstence().SavePlayerJason(); }))
			{
				Assert.Equal(16, MainPaperController.instance.AllLevels.Length);
				Assert.Equal("dt_guanka_kai", Icon(game, 16));
				Assert.Equal(MainPaperController.instance.GetOneLevelDetial(16).mPlayerMovepos, MainPaperController.instance.PlayerHeadObj.transform.localPosition);
			}
		}

		[Fact]
		public void LevelOneDialogShowsItsGoalAndStartSpendsFivePowerForTheGameWithItsBoardAndMusic()
		{
			using (Game game = Hall())
			{
				game.Do("click Levels/1");
				Assert.Equal(WordToolWord(2501), game.Find<UILabel>("Task/Goal").text);
				Assert.False(game.Find<UISprite>("Stars/Star0").enabled);
				game.Do("click StartButton", "wait 0.1");
				Assert.Equal("Loading", game.Scene);
				// Five power is spent from the new player's 30, and level 1 is set current before
				// the game loads.
				Assert.Equal(25, PlayerInfo.GetInstence().GetPower());
				Assert.Equal(1, PlayerInfo.GetInstence().CurLevelInfo.LevelID);
				game.Until(() => MainGameManager.instance != null && MainGameManager.instance.GameInitOk);
				// "show PlaySoundManager" must report the GameScene music playing.
				Assert.Contains("[playing GameScene]", game.Do("show PlaySoundManager"));
			}
		}

		[Fact]
		public void TheStartButtonWorksAgainAfterComingBackToTheHall()
		{
			using (Game game = Hall())
			{
				game.Do("click Levels/1", "click StartButton");
				game.Until(() => game.Scene == "GameScene");
				game.Do("wait 0.1");
				// Goes straight back to the hall, without finishing the level.
				ScreenManager.Instance.ChangeScreen(null, "GAMEHALL", "LOADING");
				game.Until(() => game.Scene == "GameHall");
				game.Do("wait 0.1", "click Levels/1", "click StartButton", "wait 0.1");
				Assert.Contains(game.Scene, new[] { "Loading", "GameScene" });
				// Two starts at five each from 30 leave 20.
				Assert.Equal(20, PlayerInfo.GetInstence().GetPower());
			}
		}

		static string WordToolWord(int id) { return WordTool.Instance.GetWord(id); }

		[Fact]
		public void WithLessThanFivePowerStartOpensThePowerPanelAndEscapeClosesIt()
		{
			using (Game game = Hall(g => SetPower(4)))
			{
				game.Do("click Levels/1", "click StartButton");
				// Below five power, the power panel opens instead of the ready dialog.
				Assert.Equal("4/30", game.Find<UILabel>("PowerPanel(Clone)/StrengthValue").text);
				Assert.Null(GameObject.Find("Panel-levelReadyDialog(Clone)"));
				game.Do("key escape", "wait 0.5");
				Assert.Null(GameObject.Find("PowerPanel(Clone)"));
				Assert.Equal("GameHall", game.Scene);
				// Nothing is spent when the start is refused.
				Assert.Equal(4, PlayerInfo.GetInstence().GetPower());
			}
		}

		[Fact]
		public void TheHeadersPowerAndDiamondOpenTheirPanelsOverTheDarkBackgroundAndCloseBack()
		{
			using (Game game = Hall(g => SetPower(17)))
			{
				game.Do("click Header/Power", "wait 0.1");
				Assert.Equal("17/30", game.Find<UILabel>("PowerWindow/StrengthValue").text);
				Assert.NotNull(GameObject.Find("PowerWindow/DarkBG"));
				game.Do("click PowerWindow/CloseButton", "click Header/Diamond", "wait 0.1");
				Assert.Null(GameObject.Find("PowerWindow"));
				Assert.Equal("60", game.Find<UILabel>("RechargeWindow/Pack1/Gold").text);
				game.Do("click RechargeWindow/Pack1", "wait 0.2");
				// The billing answer arrives a frame later as "code|2", unpaid, so gold stays at
				// 0.
				Assert.Contains("BillingResult=3000000101|2", game.Log.ToString());
				Assert.Equal(0, PlayerPropMgr.Instance.Gold);
				game.Do("click RechargeWindow/CloseButton", "wait 1");
				Assert.Null(GameObject.Find("RechargeWindow"));
				// Closing the last panel also hides the hall's dark background.
				Assert.False(UIGameHallInterface.instance.BG_DarkWindow.gameObject.activeSelf);
			}
		}

		[Fact]
		public void AClosedLevelOpensNothing()
		{
			using (Game game = Hall())
			{
				game.Do("click Levels/2", "wait 0.5");
				Assert.Null(GameObject.Find("Panel-levelReadyDialog(Clone)"));
				Assert.Null(GameObject.Find("LevelLock(Clone)"));
				Assert.Equal(1, PlayerInfo.GetInstence().info.CurentLevel);
			}
		}

		[Fact]
		public void DraggingTheMapScrollsItWithinItsBounds()
		{
			using (Game game = Hall())
			{
				Transform cam = Camera.main.transform;
				Assert.Equal(-440f, cam.position.y, 1);
				game.Do("drag MapDrag 0 -3000", "wait 1");
				// A long drag one way stops at level 16's UI y minus 200.
				Assert.Equal(MainPaperController.instance.AllLevels[15].mLevelUIpos.y - 200f, cam.position.y, 1);
				game.Do("drag MapDrag 0 5000", "wait 0.1");
				// A long drag the other way first overshoots to between -750 and -600, then
				// settles between -513 and -499 a second later.
				Assert.InRange(cam.position.y, -750f, -600f);
				game.Do("wait 1");
				Assert.InRange(cam.position.y, -513f, -499f);
			}
		}

		[Fact]
		public void TheHeaderAndTheSettingsDrawerShowTheSavedValues()
		{
			using (Game game = Hall(g =>
			{
				SetPower(17);
				PlayerPrefs.SetString("currency", "{\"diamond\":12}");
				PlayerPrefs.SetString("JSMoney", "{\"gold\":345,\"silver\":6}");
				PlayerPrefs.SetInt("SceneVolStop", 1);
			}))
			{
				// The header shows the power, diamond and gold values stored before start.
				Assert.Equal("17", game.Find<UILabel>("Header/Power/Icon/Value").text);
				Assert.Equal("12", game.Find<UILabel>("Header/Diamond").text);
				Assert.Equal("345", game.Find<UILabel>("Header/Gold").text);
				game.Do("click SetButton", "wait 1");
				Assert.Equal("zhujiemian_anniu_08", game.Find<UISprite>("SetButton").spriteName);
				// After a second the drawer rests at (0, -200, 0), with Music on while
				// SceneVolStop is stored as 1.
				Assert.Equal(new Vector3(0, -200, 0), game.Find<Transform>("SettingDrawer").localPosition);
				Assert.True(game.Find<UIToggle>("SettingDrawer/Music").value);
				game.Do("click SettingDrawer/Menus/Achieve");
				// The Achieve menu opens AchievePanel under Camera.
				Assert.NotNull(GameObject.Find("Camera/AchievePanel"));
			}
		}
	}
}
