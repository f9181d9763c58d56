/// <summary>
/// A popup with no members beyond those GUIScreen gives it.
/// </summary>
public class RevivePopup : GUIScreen
{
}
