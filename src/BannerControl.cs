using UnityEngine;
using GoogleMobileAds.Api;
using GooglePlayGames;

/// <summary>
/// Lives on the AdManager object through every scene: the banner, the Play Games sign-in and the
/// leaderboard.
/// </summary>
public class BannerControl : MonoBehaviour {

    public BannerView bannerView;
    public bool logged;
    public bool notLogged;

    void Awake () {
        DontDestroyOnLoad(gameObject);

        //Banner se pravi i ucitava pre nego sto ga neki Start trazi
        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());

        //Prijava jednom, kad se igra otvori
        PlayGamesPlatform.Activate();
        LogIn();
    }

    // Update is called once per frame
    void Update () {
        // Follows the sign-in state once a frame, so a LogOut in a tap shows from this Update on.
        logged = Social.localUser.authenticated;
        notLogged = !logged;
    }

    public void LogIn()
    {
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }

    public void LogOut()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    public void Leaderboard()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(TennisNinjaResources.leaderboard_high_score);
    }
}
