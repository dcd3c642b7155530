// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: the parts of an object,
// and the scripts with their Invoke, InvokeRepeating, coroutines, print and audio.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Remove()
		{
			destroyed = true;
			gameObject.Detach(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelInvoke(this, methodName);
		}

		// Runs the named method up to its first yield now, and the rest as its waits end.
		public void StartCoroutine(string methodName, object value)
		{
			Engine.Call(this, methodName, value);
		}
	}
}
