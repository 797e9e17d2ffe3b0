/*
 * Shows ScoreManager.score followed by "m" on the attached Text, read once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreHigh : MonoBehaviour {

	Text text;


	void Start ()
	{
		text = GetComponent<Text>();
		text.text = ScoreManager.score + "m";

	}


}
