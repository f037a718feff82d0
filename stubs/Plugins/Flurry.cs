// A plain stand-in for the Flurry analytics SDK: logging an event prints it.
using UnityEngine;

namespace KHD
{
	public class FlurryAnalytics
	{
		public static readonly FlurryAnalytics Instance = new FlurryAnalytics();

		public void LogEvent(string eventName)
		{
			Debug.Log("Flurry event: " + eventName);
		}
	}
}
