// Stand-in for the MoPub ads service: the ad ids and locations that the game names. Loading, showing
// and hiding ads only log; no ad is ever shown.
using UnityEngine;

public static class MoPubAds
{
	public const string _interstitialOnGpEndId = "interstitial-gameplay-end";
	public const string _interstitialOnPause = "interstitial-pause";
	public const string _interstitialOnPauseReturn = "interstitial-pause-return";
	public const string _locGameOver = "GameOver";
	public const string _locGamePauseRestart = "GamePauseRestart";
	public const string _locGamePauseReturn = "GamePauseReturn";

	public static void loadAd (string adUnitId, string location)
	{
		Debug.Log ("ads: load " + adUnitId + " at " + location);
	}

	public static void showAd (string adUnitId, string location)
	{
		Debug.Log ("ads: show " + adUnitId + " at " + location);
	}

	public static void hideBanner (bool hide)
	{
		Debug.Log ("ads: hide banner " + hide);
	}
}
