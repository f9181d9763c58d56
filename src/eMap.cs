/// <summary>
/// Map ids that index Road.themeNames, so MOUNTAIN is shown as "HILLS".
/// </summary>
public enum eMap
{
	CITY,
	DESERT,
	MOUNTAIN,
	ARCTIC,
}
