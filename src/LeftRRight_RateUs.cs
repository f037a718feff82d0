using UnityEngine;

/// <summary>
/// Asks the player to rate the game. "Rate" opens the store page and "Never" stops the asking;
/// "Later" leaves "RateMe" at 0, so HUD asks again.
/// </summary>
public class LeftRRight_RateUs : MonoBehaviour
{
	public static LeftRRight_RateUs Instance;

	const string STORE_URL = "market://details?id=com.example.leftright";

	void Awake()
	{
		Instance = this;
	}

	public void RateDialogPopUp()
	{
		RateDialog.Show("Rate Us", "Enjoying the game? Please take a moment to rate it.", OnRateDialogAnswer);
	}

	void OnRateDialogAnswer(RateDialogAnswer answer)
	{
		switch (answer)
		{
			case RateDialogAnswer.Rate:
				Application.OpenURL(STORE_URL);
				PlayerPrefs.SetInt("RateMe", 1);
				break;
			case RateDialogAnswer.Never:
				PlayerPrefs.SetInt("RateMe", 1);
				break;
		}
	}
}
