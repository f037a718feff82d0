using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the other players loaded from the high score leaderboard, so that the HUD can show the
/// rival just above the current score.
/// </summary>
public class DynamicScoreGetter : MonoBehaviour
{
	public static DynamicScoreGetter Instance;

	// The loaded entry that PrintOthersInfo logs.
	public int HighScorerIndex;

	const string LEADERBOARD_ID = "leaderboard_high_score";

	// The other players, best first; null until loaded. Kept across scene loads, since a restart
	// shows the rival without loading the leaderboard again.
	static List<LeaderboardEntry> _others;

	void Awake()
	{
		Instance = this;
	}

	public void loadLeaderBoards()
	{
		List<LeaderboardEntry> scores = GooglePlayManager.instance.LoadScores(LEADERBOARD_ID);
		_others = scores == null ? null : scores.FindAll(e => !e.IsLocalPlayer);
	}

	/// <summary>
	/// The other player with the lowest score above score, or null when there is none or nothing
	/// is loaded.
	/// </summary>
	public OtherPlayerAllInfo GetNxtHighScorerText(int score)
	{
		if (_others == null)
			return null;

		LeaderboardEntry next = null;
		foreach (LeaderboardEntry entry in _others)
		{
			if (entry.Score > score && (next == null || entry.Score < next.Score))
				next = entry;
		}
		if (next == null)
			return null;

		OtherPlayerAllInfo info = new OtherPlayerAllInfo();
		info.Name = next.PlayerName;
		info.Score = next.Score;
		info.PlayerTextur = next.Icon;
		return info;
	}

	public void PrintOthersInfo()
	{
		if (_others == null || HighScorerIndex < 0 || HighScorerIndex >= _others.Count)
		{
			Debug.Log("No leaderboard entry at " + HighScorerIndex);
			return;
		}
		LeaderboardEntry entry = _others[HighScorerIndex];
		Debug.Log(entry.Rank + ". " + entry.PlayerName + " " + entry.Score);
	}
}

public class OtherPlayerAllInfo
{
	public string Name;
	public long Score;
	public Texture2D PlayerTextur;
}
