// A plain stand-in for the Supersonic ad SDK: an ad is ready only while the internet is
// reachable (an interstitial only once loaded; init loads the first); showing one prints it and
// closes it at once.
using System;
using UnityEngine;

public class Supersonic : SA.Pattern.Singleton<Supersonic>
{
	public static Supersonic Agent { get { return Instance; } }

	bool _interstitialLoaded;

	static bool Reachable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void validateIntegration()
	{
		Debug.Log("Supersonic: integration checked");
	}

	public void start()
	{
		Debug.Log("Supersonic: started");
	}

	public void initInterstitial(string appKey, string userId)
	{
		Debug.Log("Supersonic: interstitials for " + userId);
		loadInterstitial();
	}

	public void initRewardedVideo(string appKey, string userId)
	{
		Debug.Log("Supersonic: rewarded videos for " + userId);
	}

	public string getAdvertiserId()
	{
		return "test-advertiser-id";
	}

	public bool isInterstitialReady()
	{
		return _interstitialLoaded && Reachable();
	}

	public void loadInterstitial()
	{
		_interstitialLoaded = Reachable();
	}

	public void showInterstitial()
	{
		if (!isInterstitialReady())
			return;
		_interstitialLoaded = false;
		Debug.Log("Supersonic: interstitial shown and closed");
		SupersonicEvents.RaiseInterstitialClose();
	}

	public bool isRewardedVideoAvailable()
	{
		return Reachable();
	}

	public void showRewardedVideo()
	{
		if (!isRewardedVideoAvailable())
			return;
		Debug.Log("Supersonic: rewarded video shown and closed");
		SupersonicEvents.RaiseRewardedVideoAdClosed();
	}

	public void onPause()
	{
		Debug.Log("Supersonic: paused");
	}

	public void onResume()
	{
		Debug.Log("Supersonic: resumed");
	}
}

public static class SupersonicEvents
{
	public static event Action onInterstitialCloseEvent;
	public static event Action onRewardedVideoAdClosedEvent;

	internal static void RaiseInterstitialClose()
	{
		if (onInterstitialCloseEvent != null)
			onInterstitialCloseEvent();
	}

	internal static void RaiseRewardedVideoAdClosed()
	{
		if (onRewardedVideoAdClosedEvent != null)
			onRewardedVideoAdClosedEvent();
	}
}
