/*
 * Resets the time scale to normal when the menu starts, and loadScene removes the object named
 * Brisi before loading a scene by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour {
	

	void Start () {

            Time.timeScale = 1;

        }

    public void loadScene(int level)
    {
        Destroy(GameObject.Find("Brisi"));
        SceneManager.LoadScene(level, LoadSceneMode.Single);

    }
}
