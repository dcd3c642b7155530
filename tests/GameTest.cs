using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh engine with the example's scenes and reads what the game prints.
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(printed);
		Engine.Reset();
		Scenes.Register();
		StaticVariables.resetAllVariables();
		StaticVariables.CharacterNo = 0;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Output { get { return printed.ToString(); } }

	// Loads a scene as the game does, the treatments with LevelNO set as LevelSelection sets it.
	protected void Load(int scene)
	{
		if (scene >= 1 && scene <= 4)
			StaticVariables.LevelNO = scene;
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	protected static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Host.Command(command);
	}

	protected static GameObject Object(string name)
	{
		return GameObject.Find(name);
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name).GetComponent<Image>().enabled;
	}

	// Puts a tool at the local x the scripts slide it to when its turn comes.
	protected static void SlideIn(string name, float x)
	{
		Transform tool = GameObject.Find(name).transform;
		tool.localPosition = new Vector3(x, tool.localPosition.y, 0);
	}

	// Whether every step flag is false and every counter zero.
	protected static bool FlagsClear()
	{
		foreach (FieldInfo field in typeof(StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
			if ((field.FieldType == typeof(bool) && (bool)field.GetValue(null))
				|| (field.FieldType == typeof(int) && field.Name != "LevelNO" && field.Name != "CharacterNo" && (int)field.GetValue(null) != 0))
				return false;
		return true;
	}
}
