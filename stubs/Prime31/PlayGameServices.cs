// Stand-in for the Prime31 Google Play Games plugin (a sign-in service, not rebuilt here). No account is
// on the device until an interactive authenticate() picks one; a silent attempt succeeds only after that.
// Answers come on the next frame. It keeps what a signed-in player unlocked, incremented and scored.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		static bool accountChosen;
		static bool signedIn;

		public static HashSet<string> unlockedAchievements { get; } = new HashSet<string>();
		public static Dictionary<string, int> achievementSteps { get; } = new Dictionary<string, int>();
		public static Dictionary<string, long> bestScores { get; } = new Dictionary<string, long>();

		// The plugin's native logging: nothing is logged here.
		public static void enableDebugLog(bool shouldEnable)
		{
		}

		public static bool isSignedIn()
		{
			return signedIn;
		}

		public static void attemptSilentAuthentication()
		{
			Engine.later(() =>
			{
				signedIn = accountChosen;
				if (!signedIn)
					GPGManager.authenticationFailed("no account is signed in on this device");
			});
		}

		public static void authenticate()
		{
			Engine.later(() => accountChosen = signedIn = true);
		}

		public static void showAchievements()
		{
			Debug.Log("Achievements unlocked: " + string.Join(", ", unlockedAchievements));
		}

		public static void showLeaderboards()
		{
			foreach (KeyValuePair<string, long> score in bestScores)
				Debug.Log("Leaderboard " + score.Key + ": " + score.Value);
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (signedIn)
				unlockedAchievements.Add(achievementId);
		}

		public static void incrementAchievement(string achievementId, int numSteps)
		{
			if (!signedIn)
				return;
			int steps;
			achievementSteps.TryGetValue(achievementId, out steps);
			achievementSteps[achievementId] = steps + numSteps;
		}

		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			long best;
			if (signedIn && (!bestScores.TryGetValue(leaderboardId, out best) || score > best))
				bestScores[leaderboardId] = score;
		}

		internal static void reset()
		{
			accountChosen = signedIn = false;
			unlockedAchievements.Clear();
			achievementSteps.Clear();
			bestScores.Clear();
		}
	}
}
