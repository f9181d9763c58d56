// Stand-in for the Unity engine's Canvas, Camera, CanvasGroup, AudioSource and AudioClip (Unity is not
// rebuilt here): they hold what the scripts set; nothing is drawn or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera;
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void PlayDelayed(float delay)
		{
			isPlaying = clip != null;
		}
	}
}
