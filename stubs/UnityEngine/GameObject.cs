// Stand-in for the Unity engine's GameObject: a named object in the hierarchy with a tag, an active
// flag and components.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;
		internal bool keptOnLoad;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new RectTransform();
			Attach(transform);
			Engine.roots.Add(this);
		}

		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
				Engine.Wake(this);
		}

		// Awake runs at once when the object is active in the hierarchy, else when it first is.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour)
				Engine.Awake(behaviour);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T match)
					found.Add(match);
			return found.ToArray();
		}

		// Calls the method on every script of this object that has it.
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				Engine.Call(behaviour, methodName, value);
		}

		// The first object of that name that is active in the hierarchy; "a/b" looks for b among a's children.
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject candidate in Engine.AllObjects())
			{
				if (candidate.name != path[0] || !candidate.activeInHierarchy)
					continue;
				GameObject found = candidate;
				for (int i = 1; i < path.Length && found != null; i++)
				{
					GameObject parent = found;
					found = null;
					foreach (Transform child in parent.transform)
						if (child.name == path[i] && child.gameObject.activeInHierarchy)
						{
							found = child.gameObject;
							break;
						}
				}
				if (found != null)
					return found;
			}
			return null;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		internal void Detach(Component component)
		{
			components.Remove(component);
		}

		internal List<Component> Components()
		{
			return components;
		}

		internal override void Remove()
		{
			if (transform.parent != null)
				transform.parent.children.Remove(transform);
			else
				Engine.roots.Remove(this);
			MarkDestroyed();
		}

		void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component component in components)
				component.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.MarkDestroyed();
		}
	}
}
