/*
 * Counts down from 6.5 seconds, then loads scene 12.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScene : MonoBehaviour {

    float timeLeftMenu = 6.5f;

    // Use this for initialization
    void Start () {
        

    }
	void Update () {

        timeLeftMenu -= Time.deltaTime;

        // The check passes once less than 0.1 seconds remain, so the wait is about 6.4 seconds.
        if (timeLeftMenu < 0.1)
        {//Zavrsio splash
            SceneManager.LoadScene(12, LoadSceneMode.Single);
        }

    }
}
