/// <summary>
/// A screen with no members beyond those GUIScreen gives it.
/// </summary>
public class GameModeSelection : GUIScreen
{
}
