/*
 * Labels the attached Text every frame with the action the button would take. On press, it starts
 * sign-in when signed out, or signs out of Play Games when signed in.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class ButtonSignInOut : MonoBehaviour {

	Text text;

	void Start() {
		text = GetComponent<Text>();
	}

	void Update () {

		if(Social.localUser.authenticated)
		{
			text.text = "Sign OUT";
		}
		else if(!Social.localUser.authenticated)
		{
			text.text = "Sign IN";
		}

	}

	public void SignInOut ()
	{

		if(!Social.localUser.authenticated)
		{
			// The result only goes to the log; the label catches up on the next frame through
			// Update.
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
		else if(Social.localUser.authenticated)
		{
			((PlayGamesPlatform) Social.Active).SignOut();
		}




	}
}
