using UnityEngine;

/// <summary>
/// Signs in to Google Play when the scene starts and keeps the player's best score and rank on
/// the high score leaderboard in "CurrentLBScore" and "PlayerRank".
/// </summary>
public class PlayService_LeftRight : MonoBehaviour
{
	public static PlayService_LeftRight Instance;

	public static bool playerConnected;
	// Set when sign-in failed, so that the Leaderboard button tries again.
	public static bool serviceConnected_LeaderboardBtn;

	const string LEADERBOARD_ID = "leaderboard_high_score";

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		// The handler is static and the connection outlives the scene, so it is subscribed once.
		GooglePlayConnection.ActionConnectionResultReceived -= OnConnectionResult;
		GooglePlayConnection.ActionConnectionResultReceived += OnConnectionResult;
		GooglePlayConnection.Instance.Connect();
	}

	static void OnConnectionResult(bool connected)
	{
		playerConnected = connected;
		serviceConnected_LeaderboardBtn = !connected;
		if (connected)
			RefreshPlayerScore();
	}

	public void showLeaderBoard()
	{
		GooglePlayManager.instance.ShowLeaderBoard(LEADERBOARD_ID);
	}

	public void submitScore()
	{
		GooglePlayManager.instance.SubmitScore(LEADERBOARD_ID, HUD.Score);
		RefreshPlayerScore();
	}

	static void RefreshPlayerScore()
	{
		LeaderboardEntry me = GooglePlayManager.instance.GetLocalPlayerScore(LEADERBOARD_ID);
		if (me == null)
			return;
		PlayerPrefs.SetInt("CurrentLBScore", (int)me.Score);
		PlayerPrefs.SetInt("PlayerRank", me.Rank);
	}
}
