using UnityEngine;

/// <summary>
/// Plays the game's 2D sounds, loaded from Resources "Sounds/" by clip name.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public enum eSoundClip2D
	{
		fx_GuiTap,
	}

	private static SoundManager _inst = null;
	public static SoundManager Instance
	{
		get
		{
			if (_inst == null)
				_inst = new GameObject("SoundManager").AddComponent<SoundManager>();

			return _inst;
		}
	}

	AudioSource source2D;

	void Awake()
	{
		source2D = gameObject.AddComponent<AudioSource>();
	}

	public static void resumeAudioListener()
	{
		AudioListener.pause = false;
	}

	/// <summary>
	/// The clip starts after delay seconds.
	/// </summary>
	public void Play2D(eSoundClip2D clip, float delay, float volume)
	{
		source2D.clip = Resources.Load<AudioClip>("Sounds/" + clip);
		source2D.volume = volume;
		source2D.PlayDelayed(delay);
	}
}
