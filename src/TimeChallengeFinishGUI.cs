/// <summary>
/// A screen that adds nothing to GUIScreen's closing, fading and scaling.
/// </summary>
public class TimeChallengeFinishGUI : GUIScreen
{
}
