// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour (Unity is not rebuilt here).
// Awake, Start and Update are the engine's messages, sent by Engine; coroutines run in Engine too.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.startCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.stopCoroutines(this);
		}
	}
}
