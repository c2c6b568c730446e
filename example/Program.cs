using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part: loads the scene named on the command line (WolfSelection by default), then
/// runs the player's commands from standard input. "android" makes the platform Android.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Contains("android"))
		{
			Application.platform = RuntimePlatform.Android;
		}
		Scenes.Load(args.FirstOrDefault(a => a != "android") ?? "WolfSelection");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Commands.Do(line);
		}
	}
}
