/// <summary>
/// Program loads it from Resources "GUI/Splash"; it adds nothing to GUIScreen.
/// </summary>
public class Splash : GUIScreen
{
}
