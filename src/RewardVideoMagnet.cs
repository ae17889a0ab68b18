using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.UI;
/// <summary>
/// Runs the shuriken rewarded-video ad in the same way as the coin version, with a different ad
/// unit and message. The button is enabled by a 2-second polling coroutine. A reward raises a flag
/// that Update turns into the reward window. Collect, or Testt with no ad at all, calls
/// GetShurikens on the GetCoinsPref of the object named Reward Controller Shuriken.
/// </summary>
public class RewardVideoMagnet : MonoBehaviour {

    public Button magnetDugme;
    private RewardBasedVideoAd rewardBasedVideo;
   
    private bool collect;
    public Button collectDugme;

    public Image prozor;
    public Text prozorText;
    public Image panel;

    private bool startujekran;

    private bool test;

    // Use this for initialization
    void Start () {
        panel.gameObject.SetActive(false);
        prozor.gameObject.SetActive(false);
        collectDugme.gameObject.SetActive(false);
        // The button stays disabled until the first check in PonovoUcitaj finds a loaded ad, one
        // second or more after Start.
        magnetDugme.interactable = false;

        RewardStartuj();
        StartCoroutine(PonovoUcitaj());
    }

    public void RewardStartuj()
    {
        //Video Reward
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        string adUnitId = "YOUR_MAGNET_REWARD_AD_UNIT_ID";
        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }

    public void Testt()
    {
        test = true;
    }

    public void Collect()
    {
        collect = true;
        Debug.Log("kliknuo");
    }

    // Update is called once per frame
    void Update()
    {
        // Testt gives the reward on the next Update without showing any ad, then clears its flag
        // so it is given once per call.
        if (test == true)
        {
            GameObject RewardController = GameObject.Find("Reward Controller Shuriken");
            GetCoinsPref getcoins = RewardController.GetComponent<GetCoinsPref>();
            getcoins.GetShurikens();
            test = false;
        }
        // The window opens only here, on the Update after the reward handler sets the flag.
        // Clearing the flag opens it once per reward.
        if (startujekran == true)
        {

            panel.gameObject.SetActive(true);
            prozorText.text = "YOU'VE GOT FREE SHURIKEN!";
            prozor.gameObject.SetActive(true);
            collectDugme.gameObject.SetActive(true);
            startujekran = false;

        }



        if (collect == true)
        {
            panel.gameObject.SetActive(false);
            prozor.gameObject.SetActive(false);
            collectDugme.gameObject.SetActive(false);
            GameObject RewardController = GameObject.Find("Reward Controller Shuriken");
            GetCoinsPref getcoins = RewardController.GetComponent<GetCoinsPref>();
            getcoins.GetShurikens();

        }
        // Cleared on every frame, so one Collect click means one GetShurikens call.
        collect = false;
    }

    IEnumerator PonovoUcitaj()
    {
        yield return new WaitForSeconds(1);
        while (true)
        {
            if (rewardBasedVideo.IsLoaded() == true)
            {
                magnetDugme.interactable = true;
                Debug.Log("ima SHURIKEN");
            }
            else
            {
                magnetDugme.interactable = false;
                // Requests another load on each 2-second check while no ad is ready.
                RewardStartuj();
            }
            yield return new WaitForSeconds(2);
        }
    }
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    public void adButton()
    {
        // Subscribes before Show so that the reward reaches the handler. The handler then
        // unsubscribes through OnDestroy, keeping at most one subscription.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.Show();
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        startujekran = true;
        MonoBehaviour.print("User rewarded with: " + amount.ToString() + " " + type);
        // Unsubscribes and starts loading the next ad; Unity calls OnDestroy again when the object
        // goes away.
        OnDestroy();

    }
    public void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        //reklama je iskorisena i treba da se ucita nova

        RewardStartuj();
    }
}
