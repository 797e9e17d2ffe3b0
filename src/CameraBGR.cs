/*
 * Sizes the orthographic camera so the view is 20.48 world units wide on any screen shape.
 */
using UnityEngine;

public class CameraBGR : MonoBehaviour {

	void Start () {


		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float aspectRatio = screenWidth / screenHeight;
		// On 1920x1080 the aspect is 1.78, giving a height of 11.52 and a size of 5.76.
		float viewHeight = 20.48f / aspectRatio;
		Camera cam = GetComponent<Camera>();
		cam.orthographicSize = viewHeight / 2f;



	}
}
