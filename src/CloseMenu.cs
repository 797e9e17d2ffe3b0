/*
 * Close destroys every object tagged "Exit Menu"; it does nothing if none exist.
 */
using UnityEngine;

public class CloseMenu : MonoBehaviour {


	public void Close() {

		GameObject[] exitMenu = GameObject.FindGameObjectsWithTag("Exit Menu");
		
		foreach(GameObject doExitMenu in exitMenu)
		{
			Destroy(doExitMenu);
		}


	}
}
