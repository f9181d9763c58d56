// Stand-in for Unity's UI Text (Unity is not rebuilt here): it holds its text; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
