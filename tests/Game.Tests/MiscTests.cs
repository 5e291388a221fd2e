/*
 * Drives the running game through the Game harness in xUnit facts. Each fact clicks UI paths,
 * sends messages or waits, then checks scene objects, label texts, the log, the AudioSource.Played
 * record and stored preferences. Every fact opens its Game in a using block so it is disposed at
 * the end. Some facts restart the game part way to check that a choice is kept. The Music property
 * looks up the sound manager's AudioSource on every read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using ZendeLix;

namespace Game.Tests
{
	public class MiscTests
	{
		/// <summary>
		/// Looked up by name on every read rather than kept, so after game.Restart it returns the
		/// AudioSource of the new run.
		/// </summary>
		static AudioSource Music { get { return GameObject.Find("PlaySoundManager").GetComponent<AudioSource>(); } }

		[Fact]
		public void SettingsTurnMusicAndEffectsOffAcrossARestartAndOnAgain()
		{
			using (Game game = new Game())
			{
				const string music = "SystemSetUI(Clone)/List/4MusicBtn", effects = "SystemSetUI(Clone)/List/5AudioBtn";
				game.ToHall();
				Assert.True(Music.isPlaying);
				game.Do("click Header/SetButton", "click SettingDrawer/Menus/SystemSet", "click " + music, "click " + effects);
				Assert.Equal("音乐关闭", game.Find<UILabel>(music + "/Label").text);
				Assert.Equal("音效关闭", game.Find<UILabel>(effects + "/Label").text);
				Assert.False(Music.isPlaying);
				// Records how many sounds have played so far. After the restart the count must not
				// grow while effects are off, and later the two newest entries are read from this
				// index.
				int played = AudioSource.Played.Count;
				// Both choices must survive this restart: the labels still show the off texts and
				// the music stays silent.
				game.Restart();
				game.ToHall();
				game.Do("click Header/SetButton", "click SettingDrawer/Menus/SystemSet");
				Assert.Equal("音乐关闭", game.Find<UILabel>(music + "/Label").text);
				Assert.Equal("音效关闭", game.Find<UILabel>(effects + "/Label").text);
				Assert.False(Music.isPlaying);
				Assert.Equal(played, AudioSource.Played.Count);
				game.Do("click " + music, "click " + effects);
				Assert.Equal("音乐开启", game.Find<UILabel>(music + "/Label").text);
				Assert.True(Music.isPlaying);
				PlaySoundManager.Instance.PlayButtonSound();
				// With both switched back on, the hall music and then the button sound are the
				// next two entries after the recorded count.
				Assert.Equal(new[] { "GameHall", "Button" }, AudioSource.Played.GetRange(played, 2));
				Assert.NotNull(GameObject.Find("Panels/FuzzyBg"));
				// The short wait lets the close finish before SystemSetUI and the FuzzyBg object
				// are checked as gone.
				game.Do("click SystemSetUI(Clone)/CloseBtn", "wait 0.1");
				Assert.Null(GameObject.Find("SystemSetUI(Clone)"));
				Assert.Null(GameObject.Find("Panels/FuzzyBg"));
			}
		}

		[Fact]
		public void LanguageChoiceMovesTheMarkerAndOkAppliesIt()
		{
			using (Game game = new Game("Language"))
			{
				game.Do("click LanguagePanel/EnglishBtn");
				// Clicking English only moves the Keep marker to x -100. The active language stays
				// Chinese until OkBtn is clicked.
				Assert.Equal(-100, game.Find<Transform>("LanguagePanel/Keep").localPosition.x);
				Assert.Equal(LanguageManager.Language.Chinese, LanguageManager.Instance.LanguageWord);
				game.Do("click LanguagePanel/OkBtn");
				Assert.Equal(LanguageManager.Language.English, LanguageManager.Instance.LanguageWord);
				Assert.Null(GameObject.Find("LanguagePanel"));
				// After OK applies English, GetWord(201) still returns the same text that WordTip
				// shows. With the Foreign value it returns an empty string.
				Assert.Equal("每天登录都有奖励哦！", WordTool.Instance.GetWord(201));
				LanguageManager.Instance.LanguageWord = LanguageManager.Language.Foreign;
				Assert.Equal("", WordTool.Instance.GetWord(201));
			}
		}

		[Fact]
		public void MessageBoxButtonsRunTheirHandlersAndCloseAndAWordTipClosesOnClick()
		{
			using (Game game = new Game("WordTip"))
			{
				Assert.Equal("每天登录都有奖励哦！", game.Find<UILabel>("WordTip(Clone)/TipLbl").text);
				game.Do("click WordTip(Clone)/Tip");
				Assert.Null(GameObject.Find("WordTip(Clone)"));
				// Counts calls to the handlers passed to both message boxes.
				int yes = 0;
				MessageBox.ShowMessageBuySucsess(() => yes++);
				Assert.Equal("购买成功", game.Find<UILabel>("Window/Title").text);
				Assert.Equal("确定", game.Find<UILabel>("Window/BtnYes/Label").text);
				// The purchase box shows only the yes button and no close button.
				Assert.Null(GameObject.Find("Window/BtnClose"));
				game.Do("click Window/BtnYes");
				Assert.Equal(1, yes);
				Assert.Null(GameObject.Find("MessageBox(Clone)"));
				MessageBox.Show("title", "text", true, "ok", () => yes++);
				// Closing the general box through BtnClose removes it without running its handler,
				// so the count stays at 1.
				game.Do("click Window/BtnClose");
				Assert.Equal(1, yes);
				Assert.Null(GameObject.Find("MessageBox(Clone)"));
			}
		}

		[Fact]
		public void InviteCallsAndroidAndRewardsOnceADay()
		{
			using (Game game = new Game())
			{
				game.ToHall();
				// Sharing ends in calls to the Android bridge, which the harness writes into
				// game.Log as text. The share image is written under DataPath.
				game.Do("click SettingDrawer/Share", "click InviteFriendsView(Clone)/InviteBtn", "click InviteFriendsView(Clone)/ShareBtn");
				Assert.Contains("Android call java.lang.Object.InviteFriends(UnityEngine.AndroidJavaObject, )", game.Log.ToString());
				Assert.Contains("Android call java.lang.Object.WXShare(UnityEngine.AndroidJavaObject, " + game.DataPath + "/ShareImage.jpg)", game.Log.ToString());
				Assert.True(File.Exists(Path.Combine(game.DataPath, "ShareImage.jpg")));
				// Reads the PHYSICAL GAME prop count queried with 8. The first rewarded invite
				// raises it to 8.
				Func<int> power = () => PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 8);
				// Simulates the Android reply by sending CallBack with InviteFriends to the view.
				// The first reply of the day pays out.
				game.Do("message InviteFriendsView(Clone) CallBack InviteFriends");
				Assert.Equal(8, power());
				game.Do("wait 0.1");
				Assert.Null(GameObject.Find("InviteFriendsView(Clone)"));
				game.Do("click SettingDrawer/Share");
				// A second reply on the same day adds nothing, so the count stays at 8.
				game.Do("message InviteFriendsView(Clone) CallBack InviteFriends");
				Assert.Equal(8, power());
				// Moving the stored ShareFriends time one day back makes the next reply pay again,
				// bringing the count to 16.
				PlayerPrefs.SetString("ShareFriends", DateTime.Now.AddDays(-1).ToString());
				game.Do("click SettingDrawer/Share", "message InviteFriendsView(Clone) CallBack InviteFriends");
				Assert.Equal(16, power());
			}
		}

		[Fact]
		public void FriendsSortByHighScoreAndTheSmallPanelShowsOne()
		{
			using (Game game = new Game())
			{
				game.ToHall();
				List<FaceBookUserInfo> friends = new List<FaceBookUserInfo>();
				foreach (int score in new[] { 3, 0, 7 }) friends.Add(new FaceBookUserInfo { ID = "id" + score, Name = "friend" + score, HighScore = score });
				// FaceBookUserCom orders by HighScore from highest down, so scores 3, 0, 7 become
				// 7, 3, 0.
				friends.Sort(new FaceBookUserCom());
				Assert.Equal(new[] { 7, 3, 0 }, friends.ConvertAll(f => f.HighScore));
				// The panel is added under Camera from its prefab by hand, not opened by a click.
				SmallPlayerInfoCtl panel = NGUITools.AddChild(GameObject.Find("Camera"), Resources.Load("Prefabs/GameHall/SmallPlayerInfo") as GameObject).GetComponent<SmallPlayerInfoCtl>();
				panel.SetInfo(friends[0]);
				Assert.Equal("friend7", game.Find<UILabel>("SmallPlayerInfo(Clone)/Name").text);
				// Score 7 shows one status text, and score 0 shows the other one (checked below).
				Assert.Equal("已完成", game.Find<UILabel>("SmallPlayerInfo(Clone)/Score").text);
				panel.SetInfo(friends[2]);
				Assert.Equal("未完成", panel.lblScore.text);
			}
		}

		[Fact]
		public void TestScreensSwitchScenesShowJsonAndOpenThePauseDialog()
		{
			using (Game game = new Game("Scene_1"))
			{
				// After 0.05 the loading scene is current and has drawn its label. Until then
				// polls until the target scene has loaded.
				game.Do("click Change Scene 2", "wait 0.05");
				Assert.Equal("LoadingSceneTest", game.Scene);
				Assert.Contains("label: Loading.....", GUI.Drawn);
				game.Until(() => game.Scene == "Scene_2");
				game.Do("wait 0.1", "click Change Scene 1");
				game.Until(() => game.Scene == "Scene_1");
				game.Do("wait 0.1");
				Assert.NotNull(GameObject.Find("fish"));
				game.Restart("JsonTest");
				game.Do("wait 0.1");
				// JsonTest draws exactly two strings. The first holds the array 1,2,3; the second
				// holds the same array with 999999 in front.
				Assert.Equal(2, GUI.Drawn.Count);
				Assert.Contains("\"m_string\":\"test str\"", GUI.Drawn[0]);
				Assert.Contains("\"m_object\":{\"m2_intarray\":[1,2,3]", GUI.Drawn[0]);
				Assert.Contains("\"m_object\":{\"m2_intarray\":[999999,2,3]", GUI.Drawn[1]);
				game.Restart("TestScript");
				// Pressing q in TestScript opens the pause dialog but not the score dialog.
				game.Do("key q");
				Assert.NotNull(GameObject.Find("PauseDialog"));
				Assert.Null(GameObject.Find("ScoreDialog"));
			}
		}
	}
}
