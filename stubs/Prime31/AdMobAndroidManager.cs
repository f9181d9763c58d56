// Stand-in for the Prime31 AdMob plugin's event class (an ad service, not rebuilt here): the events that
// AdMobAndroid raises on the frame after a call.
using System;

namespace Prime31
{
	public static class AdMobAndroidManager
	{
		public static event Action receivedAdEvent;
		public static event Action interstitialDismissingScreenEvent;
		public static event Action rewardBasedAdReceivedEvent;
		public static event Action<string> rewardBasedAdFailedEvent;
		public static event Action<string, float> rewardBasedAdRewardedUserEvent;

		internal static void receivedAd() { receivedAdEvent?.Invoke(); }
		internal static void interstitialDismissingScreen() { interstitialDismissingScreenEvent?.Invoke(); }
		internal static void rewardBasedAdReceived() { rewardBasedAdReceivedEvent?.Invoke(); }
		internal static void rewardBasedAdFailed(string error) { rewardBasedAdFailedEvent?.Invoke(error); }
		internal static void rewardBasedAdRewardedUser(string type, float amount) { rewardBasedAdRewardedUserEvent?.Invoke(type, amount); }
	}
}
