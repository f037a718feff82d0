// A plain stand-in for the Google Play games service: sign-in, the leaderboards and saved games,
// all kept in memory on singletons that live across scene loads. The other players on the leaderboards
// are plain data.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayConnection : SA.Pattern.Singleton<GooglePlayConnection>
{
	// Raised after each Connect with whether the player is signed in.
	public static event Action<bool> ActionConnectionResultReceived = delegate {};

	public bool IsConnected { get; private set; }

	// Signs in while the internet is reachable; fails otherwise.
	public void Connect()
	{
		IsConnected = Application.internetReachability != NetworkReachability.NotReachable;
		Debug.Log(IsConnected ? "Google Play: signed in" : "Google Play: sign-in failed, no internet");
		ActionConnectionResultReceived(IsConnected);
	}
}

public class LeaderboardEntry
{
	public string PlayerId;
	public string PlayerName;
	public long Score;
	public int Rank;	// 1 is the top
	public Texture2D Icon;

	public bool IsLocalPlayer { get { return PlayerId == GooglePlayManager.LocalPlayerId; } }
}

public class SavedGameSnapshot
{
	public string Name;
	public byte[] Data;
	public DateTime Time;
}

public class GooglePlayManager : SA.Pattern.Singleton<GooglePlayManager>
{
	public const string LocalPlayerId = "local_player";
	public const string LocalPlayerName = "You";

	public static GooglePlayManager instance { get { return Instance; } }

	// The other players on every leaderboard, with their best scores.
	public readonly List<LeaderboardEntry> OtherPlayers = new List<LeaderboardEntry>
	{
		Entry("player_1", "Ava", 12, new Texture2D(64, 64)),
		Entry("player_2", "Ben", 25, new Texture2D(64, 64)),
		Entry("player_3", "Cleo", 40, new Texture2D(64, 64)),
		Entry("player_4", "Dev", 75, new Texture2D(64, 64)),
		Entry("player_5", "Eli", 150, new Texture2D(64, 64)),
	};

	// The saved games, oldest first.
	public readonly List<SavedGameSnapshot> Snapshots = new List<SavedGameSnapshot>();

	readonly Dictionary<string, long> _localBest = new Dictionary<string, long>();

	static LeaderboardEntry Entry(string id, string name, long score, Texture2D icon)
	{
		LeaderboardEntry entry = new LeaderboardEntry();
		entry.PlayerId = id;
		entry.PlayerName = name;
		entry.Score = score;
		entry.Icon = icon;
		return entry;
	}

	bool SignedIn(string what)
	{
		if (!GooglePlayConnection.Instance.IsConnected)
			Debug.Log("Google Play: not signed in, " + what + " failed");
		return GooglePlayConnection.Instance.IsConnected;
	}

	// Keeps the local player's best score on the leaderboard.
	public void SubmitScore(string leaderboardId, long score)
	{
		if (!SignedIn("submitting the score"))
			return;
		long best;
		if (!_localBest.TryGetValue(leaderboardId, out best) || score > best)
			_localBest[leaderboardId] = score;
		Debug.Log("Google Play: submitted " + score + " to " + leaderboardId);
	}

	// Everyone on the leaderboard, ranked, best first; null when not signed in.
	public List<LeaderboardEntry> LoadScores(string leaderboardId)
	{
		if (!SignedIn("loading the scores"))
			return null;
		List<LeaderboardEntry> scores = new List<LeaderboardEntry>();
		foreach (LeaderboardEntry other in OtherPlayers)
			scores.Add(Entry(other.PlayerId, other.PlayerName, other.Score, other.Icon));
		long best;
		if (_localBest.TryGetValue(leaderboardId, out best))
			scores.Add(Entry(LocalPlayerId, LocalPlayerName, best, null));
		scores.Sort((a, b) => b.Score.CompareTo(a.Score));
		for (int i = 0; i < scores.Count; i++)
			scores[i].Rank = i > 0 && scores[i].Score == scores[i - 1].Score ? scores[i - 1].Rank : i + 1;
		return scores;
	}

	// The local player's best score and rank; null when not signed in or nothing submitted yet.
	public LeaderboardEntry GetLocalPlayerScore(string leaderboardId)
	{
		List<LeaderboardEntry> scores = LoadScores(leaderboardId);
		return scores == null ? null : scores.Find(e => e.IsLocalPlayer);
	}

	public void ShowLeaderBoard(string leaderboardId)
	{
		List<LeaderboardEntry> scores = LoadScores(leaderboardId);
		if (scores == null)
			return;
		Debug.Log("Leaderboard " + leaderboardId + ":");
		foreach (LeaderboardEntry entry in scores)
			Debug.Log("  " + entry.Rank + ". " + entry.PlayerName + " " + entry.Score);
	}

	public void CreateSnapshot(string name, byte[] data)
	{
		if (!SignedIn("saving the game"))
			return;
		SavedGameSnapshot snapshot = new SavedGameSnapshot();
		snapshot.Name = name;
		snapshot.Data = data;
		snapshot.Time = DateTime.Now;
		Snapshots.Add(snapshot);
		Debug.Log("Google Play: saved game " + name + " (" + data.Length + " bytes)");
	}

	// The newest saved game; null when not signed in or there is none.
	public SavedGameSnapshot LoadNewestSnapshot()
	{
		if (!SignedIn("loading the saved game") || Snapshots.Count == 0)
			return null;
		return Snapshots[Snapshots.Count - 1];
	}
}
