/*
 * Runs the coin rewarded-video ad. Start hides the reward window, disables the coin button, loads
 * an ad and starts a coroutine that checks every 2 seconds: it enables the button when an ad is
 * ready and requests a new ad otherwise. adButton subscribes to the reward event and shows the ad.
 * The handler unsubscribes, reloads and raises a flag, and Update then opens the window. Collect
 * closes the window and calls GetCoins on the GetCoinsPref of the object named Reward Controller.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.UI;


public class RewardVideo : MonoBehaviour {

    public Button coinDugme;
    private RewardBasedVideoAd rewardBasedVideo;

    private bool collect;
    public Button collectDugme;

    public Image prozor;
    public Text prozorText;
    public Image panel;

    private bool startujekran;

    private GetCoinsPref getCoins;


    // Use this for initialization

    void Start () {

        panel.gameObject.SetActive(false);
        prozor.gameObject.SetActive(false);
        collectDugme.gameObject.SetActive(false);
        coinDugme.interactable = false;

        RewardStartuj();
        StartCoroutine(PonovoUcitaj());



    }

    public void RewardStartuj()
    {
        //Video Reward
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        string adUnitId = "YOUR_COIN_REWARD_AD_UNIT_ID";
        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }
	
    public void Collect()
    {
        collect = true;
        Debug.Log("kliknuo");
    }

	// Update is called once per frame
	void Update () {

     
        // Opens the window on the first Update after the reward handler raises the flag, then
        // clears the flag so that each reward opens the window once.
        if (startujekran == true)
        {
           
                panel.gameObject.SetActive(true);
                prozorText.text = "YOU'VE GOT 100 FREE COINS!";
                prozor.gameObject.SetActive(true);
                collectDugme.gameObject.SetActive(true);
            startujekran = false;
            
        }



        if (collect == true)
        {
            panel.gameObject.SetActive(false);
            prozor.gameObject.SetActive(false);
            collectDugme.gameObject.SetActive(false);
            GameObject RewardController = GameObject.Find("Reward Controller");
            GetCoinsPref getcoins = RewardController.GetComponent<GetCoinsPref>();
            getcoins.GetCoins();

        }
        // collect is cleared on every frame, so each Collect click calls GetCoins once.
        collect = false;

        
    }


    IEnumerator PonovoUcitaj()
    {
        yield return new WaitForSeconds(1);
        while (true)
        {
            if (rewardBasedVideo.IsLoaded() == true)
            {
                coinDugme.interactable = true;
                Debug.Log("ima COIN");
            }
            else
            {
                coinDugme.interactable = false;
                // A fresh load is requested on every 2-second check while no ad is ready.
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
        

        // Subscribing before Show lets a reward raised during the ad reach the handler. The
        // handler unsubscribes again, so each press leaves one subscription at most.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.Show();
        

    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        startujekran = true;
        MonoBehaviour.print("User rewarded with: " + amount.ToString() + " " + type);
        // OnDestroy is called directly here to unsubscribe and request the next ad. Unity calls it
        // again when the object is destroyed.
        OnDestroy();

        
    }
    public void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        //reklama je iskorisena i treba da se ucita nova

        RewardStartuj();
    }
}
