using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the game's scene (or, with the argument first-runner, the first runner's scene) and
/// takes one command a line from standard input until its end. Progress is saved to
/// playerprefs.txt in the current folder.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.filePath = "playerprefs.txt";
		Host host = args.Length > 0 && args[0] == "first-runner" ? FirstRunnerScene.Create() : GameScene.Create().NewHost();
		Print(host.Launch());
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			Print(host.Command(line));
		}
	}

	static void Print(List<string> lines)
	{
		foreach (string line in lines) Console.WriteLine("  " + line);
	}
}
