/*
 * Checks the startup version check against a GameServer.Server, reached through the server extern
 * alias and started with Game.Serve. In each fact the server is created before the Game, so the
 * check made at startup can reach it. The facts then poll game.Log for the message that marks each
 * outcome. They check the VERSION preference, the start panel version label, and the files written
 * under DataPath.
 */
extern alias server;
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	public class NetTests
	{
		[Fact]
		public void ANewerServerVersionDownloadsItsFileAndStoresTheVersion()
		{
			// A fresh folder holds the file the server offers. It is deleted only after both the
			// game and the server are disposed.
			string files = Files();
			using (Server s = Game.Serve("1.0.2.0", files))
			using (Game game = new Game())
			{
				game.Do("wait 4");
				game.Until(() => game.Log.ToString().Contains("download update success"));
				Assert.Contains("check version result : 2", game.Log.ToString());
				Assert.Equal("1.0.2.0", PlayerPrefs.GetString("VERSION"));
				Assert.Equal("v1.0.2.0", game.Find<UILabel>("StartPanel/VersionLbl").text);
				// The downloaded text must appear both under download/res and under res.
				Assert.Equal("new board", File.ReadAllText(Path.Combine(game.DataPath, "download/res/level9.txt")));
				Assert.Equal("new board", File.ReadAllText(Path.Combine(game.DataPath, "res/level9.txt")));
			}
			Directory.Delete(files, true);
		}

		[Fact]
		public void AnUpdateFileGoneAfterTheCheckIsTriedAgainThenTheFailureRuns()
		{
			string files = Files();
			using (Server s = Game.Serve("1.0.2.0", files))
			using (Game game = new Game())
			{
				game.Until(() => game.Log.ToString().Contains("hall screen start"));
				System.Threading.Thread.Sleep(1000); // the server answers the check, listing the file
				// The folder is removed after the check has listed it, so the download cannot
				// fetch the file. Once the failure is logged, VERSION must still be unset.
				Directory.Delete(files, true);
				game.Until(() => game.Log.ToString().Contains("download update failed"));
				Assert.False(PlayerPrefs.HasKey("VERSION"));
			}
		}

		/// <summary>A new folder of update files for the server: level9.txt.</summary>
		static string Files()
		{
			// A GUID in the name gives every call its own folder, so runs never share update
			// files.
			string files = Path.Combine(Path.GetTempPath(), "match3-files-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(files);
			File.WriteAllText(Path.Combine(files, "level9.txt"), "new board");
			return files;
		}

		[Fact]
		public void TheSameVersionDownloadsNothing()
		{
			using (Server s = Game.Serve("1.0.0.0", Path.GetTempPath()))
			using (Game game = new Game())
			{
				game.Do("wait 4");
				game.Until(() => game.Log.ToString().Contains("check version result : -1"));
				game.Do("wait 1");
				Assert.False(PlayerPrefs.HasKey("VERSION"));
				Assert.Equal("v1.0.0.0", game.Find<UILabel>("StartPanel/VersionLbl").text);
				Assert.False(Directory.Exists(Path.Combine(game.DataPath, "download")));
			}
		}

		[Fact]
		public void WithTheServerStoppedTheFailureRunsAndTheGameGoesOn()
		{
			// GAME_SERVER points at a port from FreePort with no server behind it, so the check
			// fails. The start button must still reach GameHall.
			Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + Game.FreePort());
			using (Game game = new Game())
			{
				game.Do("wait 4");
				game.Until(() => game.Log.ToString().Contains("check version failed, go on with v1.0.0.0"));
				game.Do("click StartButton");
				game.Until(() => game.Scene == "GameHall");
			}
		}
	}
}
