// Stand-in for the Unity engine's Time, Input, Application and Random, the audio, 2D physics and
// coroutine types, and the script attributes.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Input
	{
		// Set by the host to where the pointer is.
		public static Vector3 mousePosition { get; set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		// Both loads take effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index, index >= 0 && index < Engine.Scenes.Length ? Engine.Scenes[index] : "");
		}

		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(Array.IndexOf(Engine.Scenes, name), name);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		// max is excluded.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public class AudioClip : Object
	{
	}

	// The speaker: each clip played is a line on standard output.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("AudioSource " + name + " plays " + clip.name);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Collision2D
	{
		public GameObject gameObject { get; set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
