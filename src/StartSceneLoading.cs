using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSceneLoading : MonoBehaviour {

	
	
    void Start ()
    {
        // Loads by build index 2, so changing the build order changes where it goes.
        SceneManager.LoadScene(2, LoadSceneMode.Single);
    }
}
