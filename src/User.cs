using UnityEngine;

/// <summary>
/// The player's saved choices, loaded from PlayerPrefs on first use.
/// </summary>
public class User
{
	private static User _inst = null;
	public static User Instance
	{
		get
		{
			if (_inst == null)
				_inst = new User();

			return _inst;
		}
	}

	bool premiumUser;

	public int AutoDetail { get; set; }
	public int GraphicsQuality { get; set; }

	User()
	{
		AutoDetail = PlayerPrefs.GetInt("AutoDetail");
		GraphicsQuality = PlayerPrefs.GetInt("GraphicsQuality");
		premiumUser = PlayerPrefs.GetInt("PremiumUser") == 1;
	}

	public void saveData()
	{
		PlayerPrefs.SetInt("AutoDetail", AutoDetail);
		PlayerPrefs.SetInt("GraphicsQuality", GraphicsQuality);
		PlayerPrefs.SetInt("PremiumUser", premiumUser ? 1 : 0);
		PlayerPrefs.Save();
	}

	public bool isPremiumUser()
	{
		return premiumUser;
	}

	/// <summary>
	/// Set by a completed purchase only.
	/// </summary>
	public void setPremiumUser()
	{
		premiumUser = true;
		saveData();
	}
}
