using UnityEngine.Advertisements; // for unity ad
using UnityEngine;

/// <summary>
/// Base for every ad network. onFinishedVideoAd receives true only when a rewarded video was
/// watched to the end, and false when it was skipped, failed or dismissed.
/// </summary>
public class AdInterface
{
    public delegate void onFinishedVideoAdDel(bool completed);
    public onFinishedVideoAdDel onFinishedVideoAd;

    public bool IsEnabled { get { return isEnabled; } }

    protected bool isEnabled;
    protected bool debugModeEnabled;

    protected virtual void Log(string msg)
    {
        if (debugModeEnabled)
            Debug.Log("AdMobAd - " + msg);
    }

    /// <summary>
    /// The debug flag is stored before the "init..." line, so that line follows the new setting.
    /// isEnabled becomes true here and nowhere else.
    /// </summary>
    public virtual void init(bool debugMode)
    {
        debugModeEnabled = debugMode;
        Log("init...");
        isEnabled = true;
    }

    public virtual void deInit()
    {

    }
}
