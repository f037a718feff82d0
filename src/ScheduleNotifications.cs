/*
 * Schedules a fixed set of Android local reminders for one time of day, taken from when the app
 * was first opened. Start clears pending notifications and records the current hour and minute in
 * PlayerPrefs only while the AppOpen flag is 0. It then asks ScheduleNotificationAtTime for four
 * messages offset by 0, 1, 3 and 7 days. ScheduleNotification sets the flag back to 0 when the
 * clock matches the stored time, so the next Start records a fresh time.
 */
using UnityEngine;
using System;
using SA.Pattern;

public class ScheduleNotifications : MonoBehaviour
{
	/// <summary>
	/// Seconds until the next occurrence of the requested hour and minute, recomputed by
	/// ScheduleNotificationAtTime before each scheduling call.
	/// </summary>
	TimeSpan timeSpan;
	int NotificationID;
	int hour = 0, Minute = 0;

	// Use this for initialization
	void Start ()
	{
		// Clearing first means each launch rebuilds the schedule from nothing instead of adding to
		// what is already queued.
		AndroidNotificationManager.Instance.CancelAllLocalNotifications ();
		if (PlayerPrefs.GetInt ("AppOpen") == 0) {
			PlayerPrefs.SetInt ("currentHour", DateTime.Now.Hour);
			PlayerPrefs.SetInt ("currentMinute", DateTime.Now.Minute);
			PlayerPrefs.SetInt ("AppOpen", 1);
		}

		hour = PlayerPrefs.GetInt ("currentHour");
		Minute = PlayerPrefs.GetInt ("currentMinute");

		ScheduleNotificationAtTime (hour, Minute, "Hello!Unlock and explore the zig zag worlds.", 0);
		ScheduleNotificationAtTime (hour, Minute, "Hello!Beat your friends and reach to the top of the leader boards.", 1);
		ScheduleNotificationAtTime (hour, Minute, "Hey!Your position in leader board has dropped. Reclaim it back.", 3);
		ScheduleNotificationAtTime (hour, Minute, "Hi!Checkout what happened last week in your leader board.", 7);



	}
	void ScheduleNotification ()
	{
		DateTime time = new DateTime (DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

		if ((time.Hour == hour) && (time.Minute == Minute)) {
				PlayerPrefs.SetInt ("AppOpen", 0);
			}
		

	}


	/// <summary>
	/// The hour parameter hides the field of the same name. Example: at 10:30:15 with hour 10 and
	/// minute 30, the minute is not ahead, so the target becomes tomorrow at 10:30:15, giving 86400
	/// seconds; a dayDelay of 1 adds another 86400.
	/// </summary>
	public void ScheduleNotificationAtTime (int hour, int minute, string message, int dayDelay)
	{
		DateTime time = new DateTime (DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

		if ((DateTime.Now.Hour) < hour) {
			DateTime schedule = new DateTime (DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, DateTime.Now.Second);
			timeSpan = schedule.Subtract (time).Duration ();
		} else if ((DateTime.Now.Hour) == hour) {
			if ((DateTime.Now.Minute) < minute) {
				DateTime schedule = new DateTime (DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, DateTime.Now.Second);
				timeSpan = schedule.Subtract (time).Duration ();
			} else {
				DateTime tomorrow = DateTime.Now.AddDays (1);
				DateTime schedule = new DateTime (tomorrow.Year, tomorrow.Month, tomorrow.Day, hour, minute, DateTime.Now.Second);
				timeSpan = schedule.Subtract (time).Duration ();
			}
		} else {
			DateTime tomorrow = DateTime.Now.AddDays (1);
			DateTime schedule = new DateTime (tomorrow.Year, tomorrow.Month, tomorrow.Day, hour, minute, DateTime.Now.Second);
			timeSpan = schedule.Subtract (time).Duration ();
		}
		// NotificationID keeps only the id returned by the latest call.
		NotificationID= AndroidNotificationManager.Instance.ScheduleLocalNotification ("Left R Right", message, (int)timeSpan.TotalSeconds + (dayDelay * 24*60 * 60));


	}
}
