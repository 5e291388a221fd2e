// Test helper: a fresh game as the Player starts it (new data folder, static state reset), driven
// by the Player's own typed commands; the server stand-in in-process for the tests that talk to it.
extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Tests share Debug.Out, persistentDataPath, the GAME_SERVER variable and the engine's
	/// statics, hence parallel runs are disabled for the assembly.
	/// </summary>
	public sealed class Game : IDisposable
	{
		public readonly string DataPath = Path.Combine(Path.GetTempPath(), "match3-test-" + Guid.NewGuid().ToString("N"));
		public readonly StringWriter Log = new StringWriter();

		/// <summary>Starts the game at its first scene (or the named one) with a new data folder.</summary>
		public Game(string scene = null, Action<Game> beforeStart = null)
		{
			ResetStatics();
			Debug.Out = Log;
			Application.persistentDataPath = DataPath;
			beforeStart?.Invoke(this);
			Player.Host.Start(scene, DataPath, 1);
		}

		/// <summary>Starts the player again (a new process) with the same data folder.</summary>
		public void Restart(string scene = null)
		{
			ResetStatics();
			Player.Host.Start(scene, DataPath, 1);
		}

		/// <summary>From the start screen to the hall, as a player does (the login button).</summary>
		public Game ToHall()
		{
			Do("wait 4", "click LoginButton");
			Until(() => Scene == "GameHall");
			Do("wait 0.1");
			return this;
		}

		/// <summary>Runs typed commands, as the Player reads them; returns what they printed.</summary>
		public string Do(params string[] commands)
		{
			StringWriter output = new StringWriter();
			foreach (string c in commands) Player.Host.Execute(c, output);
			return output.ToString();
		}

		public string Scene { get { return Application.loadedLevelName; } }

		public T Find<T>(string path) where T : Component
		{
			GameObject go = GameObject.Find(path);
			Assert.True(go != null, "nothing active at " + path + "\n" + Player.Host.Show());
			return go.GetComponent<T>();
		}

		/// <summary>Steps frames until the condition holds (at most the given game seconds).</summary>
		public void Until(Func<bool> condition, float seconds = 10)
		{
			// The condition is checked before each frame, so one already true steps no frame; t
			// counts game seconds, one FrameStep per frame.
			for (float t = 0; !condition(); t += Engine.FrameStep)
			{
				Assert.True(t < seconds, "timed out\n" + Player.Host.Show() + Log);
				Engine.Step();
			}
		}

		/// <summary>A free port on this machine.</summary>
		public static int FreePort()
		{
			// Port 0 lets the OS pick a free port; the listener is stopped so the server can bind
			// it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>The server stand-in on a free port of 127.0.0.1, the game pointed at it (GAME_SERVER) until the Game is disposed.</summary>
		public static Server Serve(string version = "1.0.0.0", string files = null)
		{
			Server s = new Server("127.0.0.1", FreePort(), version, files);
			Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + s.Port);
			return s;
		}

		public void Dispose()
		{
			// Cleared even when Serve was never called.
			Environment.SetEnvironmentVariable("GAME_SERVER", null);
			// Any exception the engine caught during the test fails it here.
			Assert.Empty(Engine.Exceptions);
			Debug.Out = Console.Out;
			try { Directory.Delete(DataPath, true); } catch (IOException) { }
		}

		/// <summary>A new player process: static fields back to their initial values, singletons dropped.</summary>
		static void ResetStatics()
		{
			foreach (Assembly a in new[] { typeof(LogoScene).Assembly, typeof(UILabel).Assembly })
				foreach (Type t in a.GetTypes())
				{
					// Statics of an open generic type can't be set without type arguments.
					if (t.IsGenericTypeDefinition || t.IsInterface) continue;
					for (Type b = t.BaseType; b != null; b = b.BaseType)
						if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(ZendeLix.Singleton<>))
							b.GetField("m_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
					// Then the static initializer runs again to put back the declared initial
					// values.
					if (t.TypeInitializer != null) RunTypeInitializer(t);
				}
			typeof(ZendeLix.Singleton<ZendeLix.DataManager>).GetField("m_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		}

		/// <summary>Runs a type's static initializer again (ConstructorInfo.Invoke of it does not: seen on .NET 10).</summary>
		static unsafe void RunTypeInitializer(Type t)
		{
			((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())();
		}
	}
}
