using System;
using UnityEngine;

// Loads the main menu, then plays one typed command a line from standard input until it ends. An
// optional first argument seeds the engine's Random, which picks the patient.
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length > 0)
			UnityEngine.Random.InitState(int.Parse(args[0]));
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
			Host.Command(line);
		Engine.Quit();
		return 0;
	}
}
