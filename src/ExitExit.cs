/*
 * On Escape, destroys all objects tagged "Exit" and loads sceneExit on top of what remains.
 */
using UnityEngine;

public class ExitExit : MonoBehaviour {


	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape))
		{

			GameObject[] exit = GameObject.FindGameObjectsWithTag("Exit");

			foreach(GameObject doExit in exit)
			{
				Destroy(doExit);
			}

			Application.LoadLevelAdditive("sceneExit");
		}

	}
}
