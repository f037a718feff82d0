/*
 * Encodes a texture as base64 PNG and passes it with an optional caption to the native sharing
 * proxy, then turns the success or coded-failure callbacks into one static event.
 */
using System;
using UnityEngine;

public class AndroidInstagramManager : SA.Pattern.Singleton<AndroidInstagramManager> {

	/// <summary>
	/// The empty default delegate lets the callbacks raise this event without a null check.
	/// </summary>
	public static event Action<InstagramPostResult> OnPostingCompleteAction = delegate {};


	public void Share(Texture2D texture) {
		Share (texture, string.Empty);
	}


	public void Share(Texture2D texture, string message) {

		byte[] pngData = texture.EncodeToPNG();
		string b64_bytes= Convert.ToBase64String(pngData);

		AN_SocialSharingProxy.InstagramPostImage(b64_bytes, message);
	}


	void OnPostSuccess() {
		OnPostingCompleteAction(InstagramPostResult.RESULT_OK);

	}

	void OnPostFailed(string data) {
		int responseId = Convert.ToInt32(data);

		// Code 1 and any unrecognised code both yield NO_APPLICATION_INSTALLED.
		InstagramPostResult result =  InstagramPostResult.NO_APPLICATION_INSTALLED;
		switch(responseId) {
		case 1:
			result =  InstagramPostResult.NO_APPLICATION_INSTALLED;
			break;
		case 2:
			result =  InstagramPostResult.INTERNAL_EXCEPTION;
			break;
		}

		OnPostingCompleteAction(result);
	}



}
