// Stand-in for the Unity engine's player loop (Unity is not rebuilt here). Engine is the host's entry
// point, not a Unity member: RunFrame plays one frame (the plugin answers queued on the last frame,
// Start, Update, coroutines, then the deferred Destroys) and Reset empties the scene for a new run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float time;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static List<Object> doomed = new List<Object>();
		static List<Action> answers = new List<Action>();
		static int frameCount;

		public static void RunFrame(float deltaTime)
		{
			frameCount++;
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			List<Action> due = answers;
			answers = new List<Action>();
			foreach (Action answer in due)
				answer();

			foreach (MonoBehaviour mb in running())
				if (!mb.started && isRunning(mb))
				{
					mb.started = true;
					send(mb, "Start");
				}
			foreach (MonoBehaviour mb in running())
				if (mb.started && isRunning(mb))
					send(mb, "Update");
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && frameCount >= r.frame && Time.time >= r.time)
					step(r);

			foreach (Object o in doomed.ToArray())
				destroyNow(o);
			doomed.Clear();
		}

		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
				destroyNow(go);
			routines.Clear();
			doomed.Clear();
			answers.Clear();
			frameCount = 0;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			QualitySettings.reset();
			Prime31.AdMobAndroid.reset();
			Prime31.PlayGameServices.reset();
			Prime31.GoogleIAB.reset();
			ChartboostSDK.Chartboost.reset();
			Advertisements.Advertisement.reset();
		}

		// A native plugin's answer: delivered on the next frame.
		internal static void later(Action answer)
		{
			answers.Add(answer);
		}

		static List<MonoBehaviour> running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		static bool isRunning(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void send(MonoBehaviour mb, string message)
		{
			MethodInfo method = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method == null)
				return;
			try
			{
				// A Start that is an iterator is only called here, so its body never runs; Unity
				// runs such a Start as a coroutine.
				method.Invoke(mb, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void awake(MonoBehaviour mb)
		{
			if (mb.awoken)
				return;
			mb.awoken = true;
			send(mb, "Awake");
		}

		internal static void wake(GameObject go)
		{
			if (!go.inScene || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour)
					awake((MonoBehaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				wake(child.gameObject);
		}

		internal static void startCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			step(r);
		}

		internal static void stopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == owner);
		}

		static void step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			// Any yield other than WaitForSeconds waits one frame here; Unity waits until a
			// yielded coroutine or IEnumerator finishes.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount + 1;
			r.time = wait == null ? 0 : Time.time + wait.seconds;
		}

		internal static Object clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = copyTree(source);
			wake(copy);
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		static GameObject copyTree(GameObject source)
		{
			GameObject go = new GameObject(source.name);
			go.SetActive(source.activeSelf);
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					if (c is RectTransform)
						go.AddComponent(typeof(RectTransform));
					go.transform.copyFrom((Transform)c);
					continue;
				}
				Component k = (Component)c.copy();
				k.gameObject = go;
				if (k is MonoBehaviour)
					((MonoBehaviour)k).awoken = ((MonoBehaviour)k).started = false;
				go.components.Add(k);
			}
			foreach (Transform child in source.transform.children)
				copyTree(child.gameObject).transform.SetParent(go.transform, false);
			return go;
		}

		internal static void destroyLater(Object o)
		{
			if (o != null && !doomed.Contains(o))
				doomed.Add(o);
		}

		internal static void destroyNow(Object o)
		{
			if (o == null)
				return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					destroyNow(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.transform.SetParent(null, false);
				scene.Remove(go);
			}
			else
				((Component)o).gameObject.components.Remove((Component)o);
			// No OnDisable or OnDestroy message is sent here, unlike Unity.
			o.destroyed = true;
			routines.RemoveAll(r => r.owner.destroyed);
		}
	}
}
