/*
 * CloseC destroys every object tagged "Exit Canvas"; it does nothing if none exist.
 */
using UnityEngine;

public class CloseCanvas : MonoBehaviour {
	
	
	public void CloseC() {
		
		GameObject[] exitCanvas = GameObject.FindGameObjectsWithTag("Exit Canvas");
		
		
		foreach(GameObject doExit in exitCanvas)
		{
			Destroy(doExit);
		}
		
		
	}
	
	
}
