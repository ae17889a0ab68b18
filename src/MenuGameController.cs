/*
 * Runs the main menu. Start shows the stored best score and the ad banner, and hides the help
 * overlay. The button handlers only raise flags, and Update applies those flags to the panel, help
 * image, back button and sound buttons on the next frame. Each frame Update also sets the sign
 * button's label from the BannerControl on the AdManager object. The leaderboard and sign buttons
 * act at once through that same BannerControl.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuGameController : MonoBehaviour {

    public Text highScoreText;
    private int highScore;

    public Text dugmeText;
    public Button help;
    private bool helpV;
    public Image slikaHelp;
    public Button backtomenu;
    private bool backToMenuVoid;
    public Button soundOffDugme;
    public Button soundOnDugme;
    private bool soundoff;
    private bool soundon;

    // Use this for initialization
    void Start () {
        panel.gameObject.SetActive(false);
        highScore = PlayerPrefs.GetInt("HighScore1", 0);
        // Shows 0 when no high score has been stored yet, because of the default read above.
        highScoreText.text = "" + highScore;
        slikaHelp.gameObject.SetActive(false);
        backtomenu.gameObject.SetActive(false);
        GameObject AdManager = GameObject.Find("AdManager");
        BannerControl ad = AdManager.GetComponent<BannerControl>();
        // StartScene1 hides this same banner in its own Start.
        ad.bannerView.Show();

    }

    //Help
    public void Help()
    {
        helpV = true;
    }

    //BackToManu
    public void BackToManu()
    {
        backToMenuVoid = true;
    }


    public void SoundOFF()
    {
        soundoff = true;
    }

    public void SoundON()
    {
        soundon = true;
    }

    // Update is called once per frame
    void Update () {

        GameObject AdManager = GameObject.Find("AdManager");
        BannerControl ad = AdManager.GetComponent<BannerControl>();

        // The two flags are tested separately; if neither is set, the label keeps its last text.
        if (ad.logged)
        {
            dugmeText.text = "SIGN OUT";
        }

        if (ad.notLogged)
        {
        
            dugmeText.text = "SIGN IN";
        }



        // Help opens the panel, image and back button together, and BackToManu closes the same
        // three; each flag is cleared once it has been applied.
        if (helpV == true )
        {
            panel.gameObject.SetActive(true);
            slikaHelp.gameObject.SetActive(true);
            backtomenu.gameObject.SetActive(true);
            helpV = false;
        }
        if(backToMenuVoid == true)
        {
            slikaHelp.gameObject.SetActive(false);
            backtomenu.gameObject.SetActive(false);
            panel.gameObject.SetActive(false);
            backToMenuVoid = false;
        }

        // soundoff is not cleared here, so the volume is forced to 0 again on every frame until
        // SoundON clears the flag below.
        if (soundoff == true)
        {
            soundOnDugme.gameObject.SetActive(false);
            AudioListener.volume = 0f;
            soundOffDugme.gameObject.SetActive(true);
        }
        if(soundon == true)
        {
            soundoff = false;
            soundOffDugme.gameObject.SetActive(false);
            AudioListener.volume = 1f;
            soundOnDugme.gameObject.SetActive(true);
            soundon = false;
        }
        
        // AudioListener.volume is global and outlives scene loads, so a menu reopened after muting
        // shows the off button even when both flags are false.
        if (AudioListener.volume == 0f)
        {
            soundOnDugme.gameObject.SetActive(false);
            soundOffDugme.gameObject.SetActive(true);
        }
        
    }

    public Image panel;
    private int score;



    public void LeaderboardOtvori()
    {


        GameObject AdManager = GameObject.Find("AdManager");
        BannerControl ad = AdManager.GetComponent<BannerControl>();
       
        score = PlayerPrefs.GetInt("HighScore1", 0);
        // The reported score is the stored HighScore1, or 0 if none is stored. The callback
        // ignores success, and Leaderboard is called without waiting for the report.
        Social.ReportScore(score, TennisNinjaResources.leaderboard_high_score, (bool success) =>
        {
        });
        
        ad.Leaderboard();
    }

    public void SignDugme()
    {
        GameObject AdManager = GameObject.Find("AdManager");
        BannerControl ad = AdManager.GetComponent<BannerControl>();
        // logged leads to LogOut and notLogged leads to LogIn; both are read from the
        // BannerControl found just above.
        if (ad.logged)
        {
        
            ad.LogOut();
        }
        if (ad.notLogged)
        {
         
            ad.LogIn();
        }
    }

}
