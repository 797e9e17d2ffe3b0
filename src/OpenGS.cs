/*
 * Loads sceneGS additively, on top of the current scene.
 */
using UnityEngine;

public class OpenGS : MonoBehaviour {

	public void OpenGameServices ()
	{
		Application.LoadLevelAdditive("sceneGS");
	}



}
