using UnityEngine;

using UnityEngine.SceneManagement;



public class StartSceneSpica : MonoBehaviour

{



    // Start is called before the first frame update

    void Start()

    {

        // Single-mode load by index 6; index must exist in Build Settings.
        SceneManager.LoadScene(6);

    }

}
