using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene with the GUI root as the example builds it, no saved data and no game singletons
/// left from an earlier test.
/// </summary>
static class Scene
{
	public static GUI2D Create()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		foreach (Type type in new[] { typeof(AdmobAd), typeof(ChartBoostAd), typeof(UnityAd), typeof(GameServicesManager), typeof(IAPManager), typeof(User), typeof(AdManager) })
		{
			FieldInfo inst = type.GetField("_inst", BindingFlags.NonPublic | BindingFlags.Static);
			object old = inst.GetValue(null);
			if (old != null && type.GetMethod("deInit") != null)
				type.GetMethod("deInit").Invoke(old, null);
			inst.SetValue(null, null);
		}

		GameObject root = new GameObject("GUI");
		root.AddComponent<RectTransform>().sizeDelta = new Vector2(1024, 768);
		root.AddComponent<Canvas>();
		GUI2D gui = root.AddComponent<GUI2D>();
		gui.p_SplashGUI = Resources.Load<Splash>("GUI/Splash");
		return gui;
	}

	public static void Frames(int count, float fps = 60)
	{
		for (int i = 0; i < count; i++)
			Engine.RunFrame(1f / fps);
	}

	public static T Under<T>(Transform parent) where T : Component
	{
		for (int i = 0; i < parent.childCount; i++)
			if (parent.GetChild(i).GetComponent<T>() != null)
				return parent.GetChild(i).GetComponent<T>();
		return null;
	}
}
