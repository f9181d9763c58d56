// The host: it plays the engine's part. It builds the first scene's objects as Unity would load them,
// runs 3 s of frames at the frame rate given as the first argument (60 by default), and prints what is
// in force.
using System;
using ChartboostSDK;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		int fps = args.Length > 0 ? int.Parse(args[0]) : 60;

		GameObject root = new GameObject("GUI");
		root.AddComponent<RectTransform>().sizeDelta = new Vector2(1024, 768);
		root.AddComponent<Canvas>();
		root.AddComponent<GUI2D>().p_SplashGUI = Resources.Load<Splash>("GUI/Splash");
		new GameObject("FPSCounter").AddComponent<FPSCounter>();
		new GameObject("GameStart").AddComponent<GameStart>();
		new GameObject("Chartboost").AddComponent<Chartboost>();

		for (int i = 0; i < 3 * fps; i++)
			Engine.RunFrame(1f / fps);

		Console.WriteLine("Graphics quality: " + (Constants.eGraphicsQuality)QualitySettings.GetQualityLevel()
			+ " (level " + QualitySettings.GetQualityLevel() + ", shadow distance " + QualitySettings.shadowDistance + ")");
		Console.WriteLine("Main menu open: " + GUI2D.Instance.HasMainMenuGUI());
	}
}
