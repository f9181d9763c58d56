/// <summary>
/// A popup whose destroyPopup destroys its whole object through close.
/// </summary>
public class PauseMenu : GUIScreen
{
	public void destroyPopup()
	{
		close();
	}
}
