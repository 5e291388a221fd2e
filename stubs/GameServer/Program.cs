// Stand-in for the game's server (start): dotnet run --project stubs/GameServer [-- --port N]
// [--version A.B.C.D] [--files DIR]. It listens at the address of src/Resources/ServerAddress.txt,
// the setting the game reads (127.0.0.1); --port overrides its port.
using System;
using System.IO;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string address = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerAddress.txt")).Trim();
			string host = address.Substring(0, address.LastIndexOf(':'));
			int port = int.Parse(address.Substring(address.LastIndexOf(':') + 1));
			string version = "1.0.0.0", files = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--version": version = args[i + 1]; break;
					case "--files": files = Path.GetFullPath(args[i + 1]); break;
					default: Console.Error.WriteLine("usage: GameServer [--port N] [--version A.B.C.D] [--files DIR]"); return 2;
				}
			}
			using (Server server = new Server(host, port, version, files))
			{
				Console.WriteLine("game server on " + host + ":" + port + ", version " + version + (files != null ? ", files from " + files : ""));
				Console.WriteLine("press Ctrl+C to stop");
				System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
			return 0;
		}
	}
}
