// The start: plays the Unity player's part. Registers the scene and prefab tables, loads the first
// scene (or --scene NAME), steps frames and runs typed commands from standard input, one a line.
using System;
using System.IO;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string scene = null, data = null;
			int? seed = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--scene": scene = args[i + 1]; break;
					case "--data": data = args[i + 1]; break;
					case "--seed": seed = int.Parse(args[i + 1]); break;
					default: Console.Error.WriteLine("usage: Player [--scene NAME] [--data DIR] [--seed N]"); return 2;
				}
			}
			Host.Start(scene, data, seed);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				Console.WriteLine("> " + line.Trim());
				if (!Host.Execute(line, Console.Out)) break;
			}
			return 0;
		}
	}
}
