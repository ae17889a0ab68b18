/*
 * Offers a rewarded video that continues a run. The button is enabled on each frame an ad is
 * loaded. A reward removes the object named Brisi, reloads scene 9 and stores Life as 3 and
 * ChekerContinue as 1.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class RewardVideoContinue : MonoBehaviour {

    public Button videoDugme;
    private RewardBasedVideoAd rewardBasedVideo;
    // Use this for initialization
    void Start () {
        RewardStartuj();


    }
    public void RewardStartuj()
    {
        //Video Reward
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        string adUnitId = "YOUR_CONTINUE_REWARD_AD_UNIT_ID";
        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);

    }

    // Update is called once per frame
    void Update () {
       // While no ad is loaded, a new load is requested on every frame.
       if (rewardBasedVideo.IsLoaded() == true)
        {
            videoDugme.interactable = true;
        }
        else
        {
            videoDugme.interactable = false;
            RewardStartuj();
        }


    }

    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    public void adButton()
    {
        rewardBasedVideo.Show();
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;


        // LoadScene in Single mode finishes after this handler returns, so the PlayerPrefs writes
        // below still run and are stored before the new scene starts.
        Destroy(GameObject.Find("Brisi"));
        SceneManager.LoadScene(9, LoadSceneMode.Single);


        PlayerPrefs.SetInt("Life", 3);
        PlayerPrefs.SetInt("ChekerContinue", 1);

        MonoBehaviour.print("User rewarded with: " + amount.ToString() + " " + type);
        RewardStartuj();
        OnDestroy();
    }
    public void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }
}
