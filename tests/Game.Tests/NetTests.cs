extern alias server;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	public class NetTests : IDisposable
	{
		[Fact]
		public void ANewerServerVersionDownloadsItsFileAndStoresTheVersion()
		{
			string files = Path.Combine(Path.GetTempPath(), "match3-files-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(files);
			File.WriteAllText(Path.Combine(files, "level9.txt"), "new board");
			using (Server s = new Server("127.0.0.1", FreePort(), "1.0.2.0", files))
			using (Game game = WithServer(s.Port))
			{
				game.Do("wait 4");
				game.Until(() => game.Log.ToString().Contains("download update success"));
				Assert.Contains("check version result : 2", game.Log.ToString());
				Assert.Equal("1.0.2.0", PlayerPrefs.GetString("VERSION"));
				Assert.Equal("v1.0.2.0", game.Find<UILabel>("StartPanel/VersionLbl").text);
				Assert.Equal("new board", File.ReadAllText(Path.Combine(game.DataPath, "download/res/level9.txt")));
				Assert.Equal("new board", File.ReadAllText(Path.Combine(game.DataPath, "res/level9.txt")));
			}
			Directory.Delete(files, true);
		}

		[Fact]
		public void TheSameVersionDownloadsNothing()
		{
			using (Server s = new Server("127.0.0.1", FreePort(), "1.0.0.0", Path.GetTempPath()))
			using (Game game = WithServer(s.Port))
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
			using (Game game = WithServer(FreePort()))
			{
				game.Do("wait 4");
				game.Until(() => game.Log.ToString().Contains("check version failed, go on with v1.0.0.0"));
				game.Do("click StartButton");
				game.Until(() => game.Scene == "GameHall");
			}
		}

		[Fact]
		public void ARequestReachesTheServerAndItsAnswerTheHandlerOfItsCmdid()
		{
			using (Server s = new Server("127.0.0.1", FreePort(), "1.0.0.0", null))
			using (Game game = WithServer(s.Port))
			{
				NorberoHTTPMsgManager client = TcpMsgManager.Instance.gameclient;
				TalviNia.ServerResponse answer = null;
				client.SendMessage(client.CreateClientMessage(NetMsgDefine.REQUEST_TEST_MSG, client.UserID), r => answer = r, null, true);
				game.Until(() => answer != null);
				Assert.Equal(NetMsgDefine.RESPONSE_TEST_MSG, answer.cmdid);
				Assert.Contains("ServerMessageTest Resonse_MSG cmd id is : 1111", game.Log.ToString());
			}
		}

		[Fact]
		public void AReportsAnswerWithoutAHandlerGoesToTheDefaultMessage()
		{
			using (Server s = new Server("127.0.0.1", FreePort(), "1.0.0.0", null))
			using (Game game = WithServer(s.Port))
			{
				OperationClient.Instance.UpdatePlayerItemInfo("buygold/item", 75, 1);
				game.Until(() => game.Log.ToString().Contains("default message Resonse_MSG cmd id is : " + NetMsgDefine.RESPONSE_SERVER_PRODUCE));
			}
		}

		/// <summary>A game whose server setting points at 127.0.0.1:port (until the test ends).</summary>
		static Game WithServer(int port)
		{
			Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + port);
			return new Game();
		}

		public void Dispose() { Environment.SetEnvironmentVariable("GAME_SERVER", null); }

		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}
	}
}
