// A plain stand-in for the Android native plugin: the singleton base, local notifications, the
// native message dialog, Instagram sharing and the AdMob client settings. Nothing reaches a phone;
// each call prints what it would do.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Pattern
{
	// The first access makes a GameObject named after T holding T, kept across scene loads.
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T _instance;

		public static T Instance
		{
			get
			{
				if (!_instance)
				{
					GameObject go = new GameObject(typeof(T).Name);
					UnityEngine.Object.DontDestroyOnLoad(go);
					_instance = go.AddComponent<T>();
				}
				return _instance;
			}
		}
	}
}

public class AndroidNotificationManager : SA.Pattern.Singleton<AndroidNotificationManager>
{
	public class Notification
	{
		public int Id;
		public string Title;
		public string Message;
		public int Seconds;
		public DateTime Due;
	}

	// What is scheduled now, in the order it was scheduled.
	public readonly List<Notification> Scheduled = new List<Notification>();
	int _lastId;

	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		Notification n = new Notification();
		n.Id = ++_lastId;
		n.Title = title;
		n.Message = message;
		n.Seconds = seconds;
		n.Due = DateTime.Now.AddSeconds(seconds);
		Scheduled.Add(n);
		Debug.Log("Notification " + n.Id + " scheduled for " + n.Due + " (in " + seconds + " s): " + title + " - " + message);
		return n.Id;
	}

	public void CancelAllLocalNotifications()
	{
		Scheduled.Clear();
		Debug.Log("Notifications: all cancelled");
	}
}

public static class AndroidMessage
{
	public static void Create(string title, string message)
	{
		Debug.Log("Dialog: " + title + " - " + message + " [Ok]");
	}
}

public enum InstagramPostResult
{
	RESULT_OK,
	NO_APPLICATION_INSTALLED,
	INTERNAL_EXCEPTION
}

// Stands in for the phone's Instagram app: it takes a PNG and answers the object named
// AndroidInstagramManager.
public static class AN_SocialSharingProxy
{
	static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

	public static void InstagramPostImage(string base64, string message)
	{
		GameObject manager = GameObject.Find("AndroidInstagramManager");
		byte[] data;
		try
		{
			data = Convert.FromBase64String(base64);
		}
		catch (FormatException)
		{
			data = new byte[0];
		}

		// A PNG starts with its signature, then the IHDR chunk: length, "IHDR", width, height.
		if (data.Length < 24 || !StartsWith(data, PngSignature) || System.Text.Encoding.ASCII.GetString(data, 12, 4) != "IHDR")
		{
			Debug.Log("Instagram: could not post the image");
			manager.SendMessage("OnPostFailed", "2");
			return;
		}

		Debug.Log("Instagram: posted a " + ReadInt(data, 16) + "x" + ReadInt(data, 20) + " image, caption: " + message);
		manager.SendMessage("OnPostSuccess");
	}

	static bool StartsWith(byte[] data, byte[] prefix)
	{
		for (int i = 0; i < prefix.Length; i++)
			if (data[i] != prefix[i])
				return false;
		return true;
	}

	static int ReadInt(byte[] data, int at)
	{
		return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
	}
}

public interface GoogleMobileAdInterface
{
	void InitEditorTesting(bool isEditorTestingEnabled, int fillRate);
}

public class AndroidAdMobController : SA.Pattern.Singleton<AndroidAdMobController>, GoogleMobileAdInterface
{
	public bool IsEditorTestingEnabled { get; private set; }
	public int EditorFillRate { get; private set; }

	public void InitEditorTesting(bool isEditorTestingEnabled, int fillRate)
	{
		IsEditorTestingEnabled = isEditorTestingEnabled;
		EditorFillRate = fillRate;
	}
}

public class AndroidNativeSettings
{
	public static readonly AndroidNativeSettings instance = new AndroidNativeSettings();

	public bool Is_Ad_EditorTestingEnabled;
	public int Ad_EditorFillRate;
}
