// Stand-in for the Unity engine's Transform and RectTransform (Unity is not rebuilt here): the hierarchy,
// sibling order and local position and scale. There is no world space: SetParent keeps the local values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (parent != null)
				parent.children.Remove(this);
			parent = newParent;
			if (newParent != null)
				newParent.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public int GetSiblingIndex()
		{
			// A root gives 0 in this stub; Unity gives its index among the scene's root objects.
			return parent == null ? 0 : parent.children.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			if (parent == null)
				return;
			parent.children.Remove(this);
			parent.children.Insert(System.Math.Clamp(index, 0, parent.children.Count), this);
		}

		public void SetAsFirstSibling()
		{
			SetSiblingIndex(0);
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		internal void takePlaceOf(Transform old)
		{
			localPosition = old.localPosition;
			localScale = old.localScale;
			foreach (Transform child in old.children.ToArray())
				child.SetParent(this, false);
			if (old.parent != null)
			{
				int index = old.GetSiblingIndex();
				Transform oldParent = old.parent;
				old.SetParent(null, false);
				SetParent(oldParent, false);
				SetSiblingIndex(index);
			}
		}

		internal virtual void copyFrom(Transform source)
		{
			localPosition = source.localPosition;
			localScale = source.localScale;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Rect rect
		{
			// The rect here ignores anchors and pivot and is centred on sizeDelta; in Unity both
			// shape it.
			get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}

		internal override void copyFrom(Transform source)
		{
			base.copyFrom(source);
			sizeDelta = ((RectTransform)source).sizeDelta;
		}
	}
}
