using UnityEngine;

public class ScoreManager : MonoBehaviour {

	// The run's score in metres, set by the track code.
	public static int score;
}
