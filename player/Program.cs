// The start: what the Unity player does with the project's scenes - load the first scene, run frames,
// and take the player's touches as typed commands on standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Settings.Parse(args);
		Settings.Apply();
		Scenes.Register();
		Start();
		string line;
		while (!Commands.Ended && (line = Console.ReadLine()) != null)
		{
			Commands.Run(line, Console.Out);
		}
		if (!Commands.Ended) Commands.Run("quit", Console.Out);
	}

	// Loads the first scene and runs frames until scene G's UIManager has started (Loading counts to 100 first).
	public static void Start()
	{
		Engine.LoadScene("Loading");
		for (int i = 0; i < 10000 && UIManager.Instance == null; i++)
		{
			Engine.Frame();
		}
		Engine.RunUntilIdle();
	}
}
