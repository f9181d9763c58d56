/*
 * Declares a Chartboost subclass that keeps every base default.
 */
using UnityEngine;

public class ChartBoost_PC : ChartBoostAd
{
}
