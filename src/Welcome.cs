/*
 * Every frame sets welcomeText to the signed-in user's name. When signed out, it shows a generic
 * greeting with Player in black rich text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Welcome : MonoBehaviour {

	public Text welcomeText;

	void Update () {

		if(Social.localUser.authenticated)
		{
			welcomeText.text = "Logged In as: " + Social.localUser.userName;
		}
		else
		{
			welcomeText.text = "Welcome, <color=#000000ff>Player</color>";
		}
	}



}
