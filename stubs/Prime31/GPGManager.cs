// Stand-in for the Prime31 Google Play Games plugin's event class (a sign-in service, not rebuilt here).
using System;

namespace Prime31
{
	public static class GPGManager
	{
		public static event Action<string> authenticationFailedEvent;

		internal static void authenticationFailed(string error) { authenticationFailedEvent?.Invoke(error); }
	}
}
