using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The engine's part between the player and the scripts: typed commands become frames, taps,
// presses, drags with their contacts, pulls of a syringe handle and the microscope's stick.
public static class Host
{
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		float first, second, third;
		if (words[0] == "wait" && words.Length == 2 && Number(words[1], out first))
			Engine.Run(first);
		else if (words[0] == "click" && words.Length == 2)
			Tap(words[1]);
		else if (words[0] == "press" && words.Length == 2)
			Press(words[1]);
		else if (words[0] == "drag" && (words.Length == 2 || words.Length == 3))
			Drag(words[1], words.Length == 3 ? words[2] : null);
		else if (words[0] == "pull" && words.Length == 4 && int.TryParse(words[2], out int count) && Number(words[3], out first))
			Pull(words[1], count, first);
		else if (words[0] == "stick" && words.Length == 4 && Number(words[1], out first) && Number(words[2], out second) && Number(words[3], out third))
			Stick(first, second, third);
		else if (words[0] == "look" && words.Length == 1)
			Look();
		else
			Console.WriteLine("unknown command: " + line.Trim());
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// An active object in the scene, by name or by path (Injection1/InjHandle), wherever it stands.
	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine("no object named " + name + " on the screen");
		return found;
	}

	// The screen: what the scripts send away stands outside it, every place a tool is used inside.
	static bool OnScreen(GameObject gameObject)
	{
		Vector3 position = gameObject.transform.position;
		return Math.Abs(position.x) <= 420f && Math.Abs(position.y) <= 440f;
	}

	// An object that a touch can reach: found, and on the screen.
	static GameObject Reach(string name)
	{
		GameObject found = Find(name);
		if (found != null && !OnScreen(found))
		{
			Console.WriteLine(name + " is off the screen");
			return null;
		}
		return found;
	}

	public static void Tap(string name)
	{
		Touch(name, Scenes.taps, "tap");
	}

	public static void Press(string name)
	{
		Touch(name, Scenes.presses, "press");
	}

	// A tap or press reaches what the scene wires to a shown image.
	static void Touch(string name, Dictionary<GameObject, Action> wired, string kind)
	{
		GameObject touched = Reach(name);
		if (touched == null)
			return;
		Image image = touched.GetComponent<Image>();
		if (image != null && !image.enabled)
			Console.WriteLine(name + " is not shown");
		else if (wired.TryGetValue(touched, out Action action))
			action();
		else
			Console.WriteLine(name + " takes no " + kind);
	}

	// Begins a drag on the tool, moves the pointer onto the target (or a little way off), lets what
	// moved touch the target, and ends the drag.
	public static void Drag(string name, string targetName)
	{
		RectTransform image = Draggable(name);
		GameObject target = targetName == null ? null : Find(targetName);
		if (image == null || (targetName != null && target == null))
			return;
		Input.mousePosition = image.position;
		Scenes.scroller.BeginDrag(image);
		Dictionary<Collider2D, Vector3> before = new Dictionary<Collider2D, Vector3>();
		foreach (GameObject gameObject in Engine.AllObjects())
			foreach (Collider2D collider in gameObject.GetComponents<Collider2D>())
				before[collider] = collider.transform.position;
		Input.mousePosition = target != null ? target.transform.position : image.position + new Vector3(80, 80, 0);
		Scenes.scroller.Drag(image);
		if (target != null)
			Contact(before, target);
		Scenes.scroller.EndDrag(image);
	}

	// Each enabled collider that moved touches the target's collider, if that one is enabled; both
	// sides hear of it.
	static void Contact(Dictionary<Collider2D, Vector3> before, GameObject target)
	{
		Collider2D targetCollider = target.GetComponent<Collider2D>();
		foreach (KeyValuePair<Collider2D, Vector3> moved in before)
		{
			Collider2D collider = moved.Key;
			if (moved.Value.Equals(collider.transform.position) || Off(collider) || Off(targetCollider))
				continue;
			target.SendMessage("OnTriggerEnter2D", collider);
			collider.gameObject.SendMessage("OnTriggerEnter2D", targetCollider);
		}
	}

	static bool Off(Collider2D collider)
	{
		return collider == null || !collider.enabled || !collider.gameObject.activeInHierarchy;
	}

	// Begins a drag on the handle, moves the pointer by dy for each of count drag events, a frame
	// apart, and ends the drag.
	public static void Pull(string name, int count, float dy)
	{
		RectTransform image = Draggable(name);
		if (image == null)
			return;
		Input.mousePosition = image.position;
		Scenes.scroller.BeginDrag(image);
		for (int i = 0; i < count; i++)
		{
			Input.mousePosition = Input.mousePosition + new Vector3(0, dy, 0);
			Scenes.scroller.Drag(image);
			Engine.Frame();
		}
		Scenes.scroller.EndDrag(image);
	}

	static RectTransform Draggable(string name)
	{
		GameObject tool = Reach(name);
		if (tool == null)
			return null;
		EventTrigger trigger = tool.GetComponent<EventTrigger>();
		if (Scenes.scroller == null || trigger == null)
			Console.WriteLine(name + " takes no drag");
		else if (!trigger.enabled)
			Console.WriteLine(name + " is locked");
		else
			return (RectTransform)tool.transform;
		return null;
	}

	// Holds the microscope's stick at (h, v) for the given seconds, then lets it go.
	public static void Stick(float h, float v, float seconds)
	{
		if (Find("stick") == null)
			return;
		Scenes.stick.stick = new Vector2(h, v);
		Engine.Run(seconds);
		Scenes.stick.stick = new Vector2(0, 0);
	}

	// Every shown image on the screen, with its position, and its alpha where under 1.
	public static void Look()
	{
		Console.WriteLine("screen:");
		foreach (GameObject gameObject in Engine.AllObjects())
		{
			Image image = gameObject.GetComponent<Image>();
			if (image == null || !image.enabled || !gameObject.activeInHierarchy || !OnScreen(gameObject))
				continue;
			string alpha = image.alpha < 1f ? " alpha " + image.alpha.ToString("F2", CultureInfo.InvariantCulture) : "";
			Console.WriteLine("  " + gameObject.name + " " + gameObject.transform.position + alpha);
		}
	}
}
