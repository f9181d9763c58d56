// Stand-in for the Chartboost SDK's small types (an ad service, not rebuilt here): locations, errors,
// the mediation name and the in-play ad.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string location;

		CBLocation(string location)
		{
			this.location = location;
		}

		public override string ToString()
		{
			return location;
		}
	}

	public enum CBImpressionError
	{
		NoAdFound,
	}

	public enum CBClickError
	{
		Internal,
	}

	public class CBMediation
	{
		public static readonly CBMediation AdMob = new CBMediation();
	}

	public class CBInPlay
	{
	}
}
