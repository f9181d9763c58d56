/// <summary>
/// A popup whose setDesc writes the text of its "Desc" child label.
/// </summary>
public class RewardPopup : GUIScreen
{
	public void setDesc(string desc)
	{
		setLabel("Desc", desc);
	}
}
