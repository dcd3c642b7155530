// Stand-in for the Unity engine's Transform and RectTransform: the place of an object in the
// hierarchy and on the screen. A world position is the parent's position plus the local one.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public int childCount { get { return children.Count; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					Engine.roots.Add(gameObject);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// Moves this object to the end of its parent's children, where it is drawn last.
		public void SetAsLastSibling()
		{
			if (parentTransform == null)
			{
				Engine.roots.Remove(gameObject);
				Engine.roots.Add(gameObject);
			}
			else
			{
				parentTransform.children.Remove(this);
				parentTransform.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
	}
}
