using UnityEngine;

using UnityEngine.SceneManagement;



public class StartSceneShop : MonoBehaviour

{



    // Start is called before the first frame update

    void Start()

    {

        // Build index 3 replaces the current scene, unloading this object too.
        SceneManager.LoadScene(3);

    }

}
