/*
 * When Escape is pressed, destroys every object tagged Exit, then loads sceneBack on top of the
 * current scene.
 */
using UnityEngine;

public class IntroBack : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject[] exit = GameObject.FindGameObjectsWithTag("Exit");
            foreach (GameObject doExit in exit) {
                Destroy (doExit);
            }
            Application.LoadLevelAdditive("sceneBack");
        }
    }
}
