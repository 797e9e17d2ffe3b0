/*
 * Plays the firework clip at 0.3 volume three times, 0.65, 1 and 1.6 seconds after start.
 */
using UnityEngine;

public class HighFire : MonoBehaviour {

	public AudioClip fireworkSound;

	void Start () {

		Invoke("Firework", 0.65f);
		Invoke("Firework", 1f);
		Invoke("Firework", 1.6f);


	}


	void Firework () {
		GetComponent<AudioSource>().PlayOneShot(fireworkSound, 0.3f);
	}


}
