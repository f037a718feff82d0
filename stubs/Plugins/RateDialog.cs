// A plain stand-in for the plugin's "rate this app" dialog: it prints itself and answers as the
// host or a test set it.
using System;
using UnityEngine;

public enum RateDialogAnswer
{
	Rate,
	Later,
	Never
}

public static class RateDialog
{
	// What the player answers to the next dialogs.
	public static RateDialogAnswer Answer = RateDialogAnswer.Later;

	public static void Show(string title, string message, Action<RateDialogAnswer> onAnswer)
	{
		Debug.Log("Rate dialog: " + title + " - " + message + " [Rate] [Later] [Never] -> " + Answer);
		onAnswer(Answer);
	}
}
