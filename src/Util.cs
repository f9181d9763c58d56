/*
 * Small helpers: GetNow returns local time, and setGraphicsQuality sets Unity's quality level,
 * then that level's shadow distance from Constants.ShadowDistances.
 */
using System;
using UnityEngine;

public class Util
{
	public static DateTime GetNow()
	{
		return DateTime.Now;
	}

	public static void setGraphicsQuality(Constants.eGraphicsQuality quality)
	{
		QualitySettings.SetQualityLevel((int)quality);
		QualitySettings.shadowDistance = Constants.ShadowDistances[(int)quality];
	}
}
