using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Saves the world unlocks and the diamonds to a Google Play saved game, and brings them back
/// from the newest one.
/// </summary>
public class CloudSave : MonoBehaviour
{
	public static CloudSave Instance;

	static readonly string[] SavedKeys = { "World_1", "World_2", "World_3", "World_4", "World_5", "CoinCount" };

	void Awake()
	{
		Instance = this;
	}

	// The snapshot is plain text, e.g. "World_1=1;World_2=0;...;CoinCount=400".
	public void CreateNewSnapshot()
	{
		List<string> pairs = new List<string>();
		foreach (string key in SavedKeys)
			pairs.Add(key + "=" + PlayerPrefs.GetInt(key));
		GooglePlayManager.instance.CreateSnapshot("SavedGame " + DateTime.Now.ToString("s"), Encoding.UTF8.GetBytes(string.Join(";", pairs)));
	}

	public void LoadSavedGames()
	{
		SavedGameSnapshot snapshot = GooglePlayManager.instance.LoadNewestSnapshot();
		if (snapshot == null)
			return;

		foreach (string pair in Encoding.UTF8.GetString(snapshot.Data).Split(';'))
		{
			string[] keyValue = pair.Split('=');
			PlayerPrefs.SetInt(keyValue[0], int.Parse(keyValue[1]));
		}
	}
}
