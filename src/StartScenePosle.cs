using UnityEngine;

using UnityEngine.SceneManagement;



public class StartScenePosle : MonoBehaviour

{



    // Start is called before the first frame update

    void Start()

    {

        // Loads by build index, so reordering scenes in Build Settings changes the destination.
        SceneManager.LoadScene(5);

    }

}
