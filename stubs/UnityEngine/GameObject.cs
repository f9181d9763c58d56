// Stand-in for the Unity engine's GameObject (Unity is not rebuilt here): a named object with a transform
// and components. Objects made in code are in the scene; Resources templates are not, and never wake.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		bool active = true;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = (Transform)AddComponent(typeof(Transform));
			if (inScene)
				Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				Engine.wake(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (c is Transform && transform != null)
			{
				((Transform)c).takePlaceOf(transform);
				components.Remove(transform);
				transform = (Transform)c;
				components.Insert(0, c);
			}
			else
				components.Add(c);
			if (c is MonoBehaviour && inScene && activeInHierarchy)
				Engine.awake((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}
	}
}
