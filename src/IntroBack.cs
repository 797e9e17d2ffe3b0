using UnityEngine;

public class IntroBack : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject[] exitsound = GameObject.FindGameObjectsWithTag("Exit");
            foreach (GameObject _o in exitsound) {
                Destroy (_o);
            }
            Application.LoadLevelAdditive("sceneBack");
        }
    }
}
