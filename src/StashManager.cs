using UnityEngine;
using UnityEngine.UI;

public class StashManager : MonoBehaviour {

	// The coins label, handed on so that store purchases can update it.
	public static Text coinsText;

	void Start () {
		coinsText = GetComponent<Text>();
		coinsText.text = string.Empty + PlayerPrefs.GetInt("stash", 0);
	}
}
