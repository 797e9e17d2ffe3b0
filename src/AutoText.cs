/*
 * Shows and toggles the autoSign preference on the attached Text, where 0 means auto sign-in on
 * and 1 means off.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoText : MonoBehaviour {

	Text text;

	void Start() {
		text = GetComponent<Text>();

		int intAuto = PlayerPrefs.GetInt("autoSign", 0);
		
		if(intAuto == 1)
		{
			text.text = "Auto SignIn OFF";
		}
		
		if(intAuto == 0)
		{
			text.text = "Auto SignIn ON";
		}





	}

	public void OnOff() {

		int intAuto = PlayerPrefs.GetInt("autoSign", 0);
		
		if(intAuto == 0)
		{
			PlayerPrefs.SetInt("autoSign", 1);
			text.text = "Auto SignIn OFF";
		}
		
		// Tests the value read before the first branch wrote, so a single call flips the setting
		// only once.
		if(intAuto == 1)
		{
			PlayerPrefs.SetInt("autoSign", 0);
			text.text = "Auto SignIn ON";
		}




	}



}
