public class Road
{
	/// <summary>
	/// Shown names of the maps, indexed by eMap.
	/// </summary>
	public static string[] themeNames = new string[] { "CITY", "DESERT", "HILLS", "ARCTIC" };
}
