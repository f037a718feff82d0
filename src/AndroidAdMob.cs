/*
 * Lazily fetches the controller singleton as the shared ad client, configuring editor-testing fill
 * settings once on first access.
 */
using UnityEngine;


public static class AndroidAdMob
{
	/// <summary>
	/// AndroidAdMob client interface
	/// </summary>
	private static GoogleMobileAdInterface _Client = null;
	public static GoogleMobileAdInterface Client
	{
		get
		{
			if (_Client == null)
			{
				_Client = SA.Pattern.Singleton<AndroidAdMobController>.Instance;
				// This runs only when the client is first created, so later settings changes never
				// reach it.
				_Client.InitEditorTesting (AndroidNativeSettings.instance.Is_Ad_EditorTestingEnabled, AndroidNativeSettings.instance.Ad_EditorFillRate);
			}
			
			return _Client;
		}
	}
}
