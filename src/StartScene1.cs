/*
 * Hides the ad banner, then, after about 3.9 seconds, removes the object named Brisi and loads
 * scene 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScene1 : MonoBehaviour {

    float timeLeftMenu = 4.0f;

    // Use this for initialization
    void Start()
    {
        timeLeftMenu = 4.0f;

        GameObject AdManager = GameObject.Find("AdManager");
        BannerControl ad = AdManager.GetComponent<BannerControl>();
        ad.bannerView.Hide();
    }


    void Update()
    {

        timeLeftMenu -= Time.deltaTime;

        // The test fires when under 0.1 seconds remain, so the 4.0-second start gives a wait of
        // about 3.9 seconds.
        if (timeLeftMenu < 0.1)
        {//Zavrsio splash


            Destroy(GameObject.Find("Brisi"));
            SceneManager.LoadScene(11, LoadSceneMode.Single);
        }

    }
}
