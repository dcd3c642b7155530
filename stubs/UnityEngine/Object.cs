// Stand-in for the Unity engine's UnityEngine.Object: the base of every engine object, with its name,
// Destroy and DontDestroyOnLoad.
namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// Removes a GameObject with its children, or one component; null is ignored.
		public static void Destroy(Object obj)
		{
			if (obj != null && !obj.destroyed)
				obj.Remove();
		}

		// Keeps the object's root through scene loads.
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject gameObject = obj as GameObject ?? ((Component)obj).gameObject;
			Transform root = gameObject.transform;
			while (root.parent != null)
				root = root.parent;
			root.gameObject.keptOnLoad = true;
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
