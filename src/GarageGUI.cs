public class GarageGUI : GUIScreen
{
	/// <summary>
	/// Called by GUI2D before the garage goes. The garage holds nothing outside itself to release.
	/// </summary>
	public void onClosed()
	{
	}
}
