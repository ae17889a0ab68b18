/*
 * Loads scene 1 as soon as this scene starts, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSceneMenu : MonoBehaviour {


    void Start()
    {
        SceneManager.LoadScene(1, LoadSceneMode.Single);

    }
}
