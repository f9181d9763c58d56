/*
 * Declares an iOS AdMob subclass that keeps every base default.
 */
using UnityEngine;
using Prime31;

public class AdmobAd_IOS : AdmobAd
{
}
