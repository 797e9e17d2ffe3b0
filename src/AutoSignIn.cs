/*
 * On start, activates the Play Games platform and signs in unless the autoSign preference is 1. It
 * then pauses or resumes all audio from the stored mute flag.
 */
using UnityEngine;
using GooglePlayGames;

public class AutoSignIn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayGamesPlatform.Activate();


		int intAuto = PlayerPrefs.GetInt("autoSign", 0);

		// 0 is the default, so sign-in runs until the player turns it off.
		if(intAuto == 0)
		{
			Social.localUser.Authenticate((bool success) => {
				if(success)
				{
					Debug.Log("You've successfully logged in");
				}
				else
				{
					Debug.Log("Login failed for some reason");
				}
			});
		}


		int mute = PlayerPrefs.GetInt("mute", 0);
		if(mute == 1)
		{
			AudioListener.pause = true;
		}
		else if(mute == 0)
		{
			AudioListener.pause = false;
		}




	}
	
}
