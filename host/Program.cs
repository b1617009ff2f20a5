/*
 * The host: does the engine's part for the game in src. It registers a builder for each scene the
 * game loads, loads the first scene, then runs frames from the commands typed on standard input.
 *   dotnet run --project host [-- --scene NAME --platform Android|WindowsEditor|WindowsPlayer --seed N --prefs FILE]
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string scene = "kaishi", prefs = "playerprefs.txt";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			switch (args[i]) {
				case "--scene": scene = args[i + 1]; break;
				case "--platform": Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1]); break;
				case "--seed": UnityEngine.Random.InitState(int.Parse(args[i + 1])); break;
				case "--prefs": prefs = args[i + 1]; break;
				default: Console.WriteLine("unknown option " + args[i]); return;
			}
		}
		PlayerPrefs.UseFile(prefs);
		Scenes.Register();
		if (!PlayerLoop.scenes.ContainsKey(scene)) { Console.WriteLine("no scene " + scene); return; }
		PlayerLoop.Load(scene);
		Commands.Frame();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "quit") break;
			Commands.Do(line);
		}
	}
}
