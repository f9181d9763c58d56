// Stand-in for the Unity engine's static services (Unity is not rebuilt here): Time, Debug, AudioListener,
// Application, QualitySettings and WaitForSeconds, as the scripts read and set them.
// Application.internetReachability stands for the phone's connection, not this machine's: the phone is online.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}

	public static class Application
	{
		public static string persistentDataPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "PersistentData"); }
		}

		public static NetworkReachability internetReachability
		{
			get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
	}

	public static class QualitySettings
	{
		// The project's levels are Low, Med and High; a build starts on the highest.
		const int DEFAULT_LEVEL = 2;
		const float DEFAULT_SHADOW_DISTANCE = 150;

		static int level = DEFAULT_LEVEL;

		public static float shadowDistance { get; set; } = DEFAULT_SHADOW_DISTANCE;

		public static void SetQualityLevel(int index)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}

		internal static void reset()
		{
			level = DEFAULT_LEVEL;
			shadowDistance = DEFAULT_SHADOW_DISTANCE;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
