/*
 * Resets the static Character.grounded flag to false on every frame.
 */
using UnityEngine;

public class Grounded : MonoBehaviour {


	void Update () {
		Character.grounded = false;
	}
}
