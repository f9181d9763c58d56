/*
 * Measures the frame rate once and picks a graphics quality from it. Each frame adds an
 * instantaneous rate to a sum, and every 0.25 s that sum's average is added to a running total.
 * Once 2 s have passed, the mean of those interval averages picks Low (under 40) or Med. The
 * choice is stored in User, applied through Util.setGraphicsQuality and saved, and then the
 * component disables itself.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour
{
	static int debugMode = 0;
	
	public const float 	eMinFPSTimeLimit = 2f;
	
	float accum 	= 0;
	float frames 	= 0;
	float timeleft 		 	= 0;
	float avgFPS			= 0;
	float updateInterval 	= 0.25f;
	float timer				= 0;
	
	float totalFps		= 0;
	float counter		= 0;
	
	int fpsMode 		= 1; //1: show fps only in pause menu; 0: always show fps
	string fpsVal 		= string.Empty;
	
	void Start()
	{
		timeleft = updateInterval;
		
		// Because fpsMode is 1, the counter never runs once AutoDetail is 1, which means a quality
		// has already been chosen and saved.
		if( fpsMode != 0 
			&& User.Instance.AutoDetail == 1)
		{
			enabled = false;
		}
    }
	
	void Update ()
	{
		timer += Time.deltaTime;
		timeleft -= Time.deltaTime;
		// The unscaled frame time, so a paused game (timeScale 0) still measures its real rate.
		accum += 1f / Time.unscaledDeltaTime;
		++frames;
		if( timeleft <= 0.0 )
		{
			avgFPS = accum / frames;
			fpsVal = avgFPS.ToString("0.0");
			timeleft 		= updateInterval;
			accum 			= 0f;
			frames 			= 0f;
			
			totalFps		+= avgFPS;
			counter			++;
		}
		
		if(User.Instance.AutoDetail != 1 && timer > eMinFPSTimeLimit){
			// Example: eight intervals totalling 296 give 37, which is below 40, so Low is chosen.
			float avg = (totalFps / counter);
			if(avg < Constants.MIN_FPS_LIMIT_FOR_MED_QUALITY){
				Debug.Log("FPS(Quality.Low) : " + avg );
				User.Instance.GraphicsQuality = (int)Constants.eGraphicsQuality.Low;
				User.Instance.AutoDetail = 1;
				Util.setGraphicsQuality((Constants.eGraphicsQuality)User.Instance.GraphicsQuality);
			}else{
				User.Instance.GraphicsQuality = (int)Constants.eGraphicsQuality.Med;
				Util.setGraphicsQuality((Constants.eGraphicsQuality)User.Instance.GraphicsQuality);
				User.Instance.AutoDetail = 1;
				Debug.Log("FPS(Quality.Med) : " + avg );
			}
			User.Instance.saveData();			
			enabled = false;
		}
	}
}
