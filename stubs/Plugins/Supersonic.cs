// A plain stand-in for the Supersonic ad SDK: an ad is ready only while the internet is
// reachable (an interstitial only once loaded; init loads the first); showing one prints it and
// closes it at once, a rewarded video with its reward only when the player watches it to the end.
using System;
using UnityEngine;

public class Supersonic : SA.Pattern.Singleton<Supersonic>
{
	public static Supersonic Agent { get { return Instance; } }

	// Whether the player watches the next rewarded videos to the end, as the host or a test set it.
	public static bool WatchesToEnd = true;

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
		Debug.Log("Supersonic: rewarded video shown and " + (WatchesToEnd ? "watched" : "closed early"));
		if (WatchesToEnd)
			SupersonicEvents.RaiseRewardedVideoAdRewarded();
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
	public static event Action onRewardedVideoAdRewardedEvent;

	internal static void RaiseInterstitialClose()
	{
		if (onInterstitialCloseEvent != null)
			onInterstitialCloseEvent();
	}

	internal static void RaiseRewardedVideoAdRewarded()
	{
		if (onRewardedVideoAdRewardedEvent != null)
			onRewardedVideoAdRewardedEvent();
	}
}
