using UnityEngine;

public class Character : MonoBehaviour {

	// Set by the skater's own code while it touches the ground; Grounded clears it every frame.
	public static bool grounded;
}
