/*
 * Loads scene 4 as soon as this scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSceneCurka : MonoBehaviour {

    // Use this for initialization
    void Start () {
        SceneManager.LoadScene(4, LoadSceneMode.Single);
    }
	
}
