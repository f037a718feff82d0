// A plain stand-in for the Flurry analytics SDK: logging an event prints it. The game reaches it
// as KHD.FlurryAnalytics and as TORVONO.FlurryAnalytics; both are this one.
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

namespace TORVONO
{
	public class FlurryAnalytics : KHD.FlurryAnalytics
	{
	}
}
