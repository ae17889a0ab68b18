/*
 * Runs one round of a throw-and-catch game. Start restores counters, power-up stock and difficulty
 * from PlayerPrefs, hides the menus and starts the ball, bomb and coin spawner coroutines. Update
 * works as a per-frame state machine: it ticks the score-multiplier and magnet timers, drives the
 * continue window and the two endings from lives, cureC and gameOver, saves lives and cure counts,
 * runs pause and the resume countdown, and rolls a fresh horizontal throw value that the spawners
 * read. Button handlers only raise flags such as paused, backToGame or novciciCon, and Update acts
 * on them in a later frame. AddScore and AddCoin write their totals straight to PlayerPrefs, so a
 * scene reload resumes from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController1 : MonoBehaviour
{

	/// <summary>
	/// All three sources are looked up by object name at the end of Start, so the serialized
	/// bonusZvuk value is replaced there.
	/// </summary>
	[SerializeField] private AudioSource bonusZvuk;
	private AudioSource zvukFijuce;
	private AudioSource powerup;

	/// <summary>
	/// istinaMag is true only on frames the magnet ran; it is cleared each frame from
	/// istinaMagChek, which nothing here sets true.
	/// </summary>
	private bool istinaMag=false;
	private bool istinaMagChek=false;

	/// <summary>
	/// Both flags must be true for the magnet button and bar to be live: the first means stock
	/// above zero at Start, the second means ChekerMagnet was 0. Both drop to false when the timer
	/// runs out.
	/// </summary>
	private bool jebeniChekZaMag=false;
	private bool jebeniChekZaMagChek=false;

	/// <summary>
	/// istinaMul marks frames on which the multiplier ran and is cleared each frame from
	/// istinaMulChek, in the same way as the magnet pair.
	/// </summary>
	private bool istinaMul=false;
	private bool istinaMulChek=false;

	/// <summary>
	/// Multiplier counterpart of the magnet gating flags: stock above zero, and ChekerMultiplier 0
	/// at Start.
	/// </summary>
	private bool jebeniChekZaMulti=false;
	private bool jebeniChekZaMultiChek=false;
	public bool ScoreMultiplier;
	public Button butScoreMultiplier;
	public Image textScoreMulti;
	public Transform ProgressBar;
	/// <summary>
	/// Seconds left on the multiplier; Start replaces it with the MultiTime setting, and it is the
	/// numerator of the progress fill.
	/// </summary>
	private float timeScoreMulti=10f;
	/// <summary>
	/// Stock read at Start; Update stores one less once a multiplier is used.
	/// </summary>
	private int brojMulti=0;

	public bool Magnet;
	public Button butMagnet;
	public Image textMagnet;
	public Transform ProgressBarMagnet;
	/// <summary>
	/// Seconds left on the magnet; Start replaces it with the MagnetTime setting.
	/// </summary>
	private float timeMagnet=60f;
	private int brojMagnet=0;

	public Animator fadeAnim;
	public GameObject fadePanel;
	public Image fadePanelIMG;

	public Animator fadeAnimB;
	public GameObject fadePanelB;
	public Image fadePanelIMGB;

	public GameObject LoptaReference;
	public GameObject BombaReference;
	public GameObject CoinReference;
	public GameObject BlokadaReference;
	public GameObject CureReference;


	public Vector3 spawnValues;

	public int BrojLopti;
	public float spawnWait;
	public float startWait;
	public float waveWait;

	public int BrojBombi;
	public float spawnWaitBomba;
	public float startWaitBomba;
	public float waveWaitBomba;

	public int BrojCoin;
	public float spawnWaitCoin;
	public float startWaitCoin;
	public float waveWaitCoin;

	public int BrojCura;
	/// <summary>
	/// Re-rolled every frame in Update as an integer 12..19; SpawnCure reads it for each of its
	/// waits.
	/// </summary>
	private float spawnWaitCure;
	public float startWaitCure;
	public float waveWaitCure;

	/// <summary>
	/// Set to 2.4 s in Start; unscaled time counted down after the cure count reaches 0, before
	/// scene 10 loads.
	/// </summary>
	private float timeLeftFadeOut;
	private float timeLeftBomba;
	/// <summary>
	/// Seconds the continue window stays open before it closes itself.
	/// </summary>
	private float timeLeftCon=5f;

	public Text cureText;

	/// <summary>
	/// Set to 1.3 s in Start; unscaled fade time before the bomb ending shows its menu.
	/// </summary>
	private float timeLeftBombaMenu;

	/// <summary>
	/// Resume countdown after a pause; timeLeftP holds the value it is reset to.
	/// </summary>
	private float timeLeft =3.2f;
	private float timeLeftP=3.2f;

	/// <summary>
	/// delaySpawn is subtracted from spawnWait after each ball wave while spawnWait is above 0.5;
	/// viseBombi is added to BrojLopti after each wave.
	/// </summary>
	public float delaySpawn;
	public int viseBombi;
	
	public Text scoreText;
	public Text scoreOnMenuText;
	public Button restartDugme;
	public Button homeDugme;
	public Button pauseDugme;
	public Button backToGameDugme;
	public Image gameOverTexture;
	public Image panel;

	public Button novcicDugme;
	public Image continueProzor;
	public Button closeDugme;
	public bool novciciCon;
	public bool continueCheck;
	public bool closeCon;
	public Text counter;

	public Button restartDugme2;
	public Button homeDugme2;

	public Text highScoreText;
	public Image newHighScoreSplash;
	public Text coinText;
	public Image Hearts;
	public Sprite heart1;
	public Sprite heart2;
	public Sprite heart3;
	public Sprite heart0;
	public Text timer;
	/// <summary>
	/// bonusokidac2 is the cure count from the previous frame; a rise against it starts another
	/// SpawnCure.
	/// </summary>
	private int bonusokidac2;
	/// <summary>
	/// bonusokidac holds last frame's cure count for the bonus sound; starting at -1 lets the sound
	/// play even if the count is 0 on the first frame.
	/// </summary>
	private int bonusokidac=-1;
	private int score;
	/// <summary>
	/// cureC values 1..3 are shown and saved, 0 ends the round through a fade to scene 10, and -1
	/// displays as 0.
	/// </summary>
	public int cureC;
	public int lives;
	private int coin;
	private int highScore;
	

	public int coinScore;

	/// <summary>
	/// Horizontal throw value, re-rolled each Update and read by every spawner at the moment it
	/// throws.
	/// </summary>
	private int xrandom;

	public bool paused;
	public bool backToGame;
	public bool otkucavanje;

	/// <summary>
	/// Set by either ending; spawners stop throwing, and the plain ending runs only while it is
	/// false.
	/// </summary>
	private bool gameOver;
	public Animator anim; 
	public GameObject ninja;

	private int shurikenValue;
    public Text Shurikens;

	public bool shurikenCon;
	public Button shurikenDugme;

	
	/// <summary>
	/// Runs before Start, so these triggers go to the Animators assigned in the Inspector; Start
	/// then fetches them from fadePanel, fadePanelB and ninja.
	/// </summary>
	void Awake(){
		fadePanelIMG.gameObject.SetActive(true);
		fadeAnim.SetTrigger("FadeIn");
		anim.SetTrigger("Ulazak");
	}
	
	// Use this for initialization
	void Start ()
	{
		 // Any stored value under 25, including the 0 GetFloat returns when the key is absent, is
		 // forced to 20.
		 if(PlayerPrefs.GetFloat("MultiTime")<25f){
         	PlayerPrefs.SetFloat("MultiTime",20f);
         }

         // Likewise, any magnet time under 40 becomes 30; 40 and above are kept as stored.
         if(PlayerPrefs.GetFloat("MagnetTime")<40f){
         	PlayerPrefs.SetFloat("MagnetTime",30f);
         }

         timeScoreMulti = PlayerPrefs.GetFloat("MultiTime",0);
         timeMagnet = PlayerPrefs.GetFloat("MagnetTime",0);
         

		shurikenValue = PlayerPrefs.GetInt("Shuriken",0);
        Shurikens.text = "" + shurikenValue;

        brojMulti = PlayerPrefs.GetInt("Multiplier",0);
        textScoreMulti.gameObject.SetActive(false);
        textMagnet.gameObject.SetActive(false);
        brojMagnet = PlayerPrefs.GetInt("Magnet",0);
        // The multiplier button starts disabled with its bar hidden when the stock is 0 or
        // ChekerMultiplier is 1; otherwise both gating flags end up true and Update turns the
        // button on.
        if(PlayerPrefs.GetInt("Multiplier")==0){
         butScoreMultiplier.interactable = false;
         ProgressBar.gameObject.SetActive(false);
        }

        if(PlayerPrefs.GetInt("Multiplier")>0){
         jebeniChekZaMulti =true;
        }

        if(PlayerPrefs.GetInt("ChekerMultiplier")==1){
         butScoreMultiplier.interactable = false;
         ProgressBar.gameObject.SetActive(false);
        }

        if(PlayerPrefs.GetInt("ChekerMultiplier")==0){
         jebeniChekZaMultiChek =true;
        }

        // Same gating for the magnet, using the Magnet and ChekerMagnet keys.
        if(PlayerPrefs.GetInt("Magnet")==0){
         butMagnet.interactable = false;
         ProgressBarMagnet.gameObject.SetActive(false);
        }

        if(PlayerPrefs.GetInt("Magnet")>0){
         jebeniChekZaMag =true;
        }

        if(PlayerPrefs.GetInt("ChekerMagnet")==1){
         butMagnet.interactable = false;
         ProgressBarMagnet.gameObject.SetActive(false);
        }

        if(PlayerPrefs.GetInt("ChekerMagnet")==0){
         jebeniChekZaMagChek =true;
        }

		// These keys are written when the round ends or continues, so a reload resumes the ball
		// count and spawn timing already reached; the Inspector values serve only as defaults.
		BrojLopti = PlayerPrefs.GetInt("BrojLoptiContinue",BrojLopti);
		spawnWait = PlayerPrefs.GetFloat("spawnWaitContinue",spawnWait);
		waveWait = PlayerPrefs.GetFloat("waveWaitContinue",waveWait);

		textScoreMulti.gameObject.SetActive(false);

		fadeAnim = GetComponent<Animator> ();
		fadeAnim = fadePanel.GetComponent<Animator> ();
		fadeAnimB = GetComponent<Animator>();
        fadeAnimB = fadePanelB.GetComponent<Animator>();
		timeLeftFadeOut = 2.4f;
		timeLeftBombaMenu = 1.3f;


		anim = GetComponent<Animator> ();
		anim = ninja.GetComponent<Animator>();

        timeLeft = 3.2f;

        gameOver = false;
        paused = false;
        otkucavanje = false;
        // Score, lives and cure count are read back too, so a reload after a continue keeps them;
        // the fallbacks are the current or Inspector values.
        score = PlayerPrefs.GetInt("TrenutniHighScore", score);
        coin = PlayerPrefs.GetInt("CoinScore1", 0);
        highScore = PlayerPrefs.GetInt("HighScore1", 0);
        lives = PlayerPrefs.GetInt("Life",lives);
        cureC = PlayerPrefs.GetInt("Cure",cureC);

        scoreOnMenuText.gameObject.SetActive(false);
        gameOverTexture.gameObject.SetActive(false);
        restartDugme.gameObject.SetActive(false);
        homeDugme.gameObject.SetActive(false);
        backToGameDugme.gameObject.SetActive(false);
        panel.gameObject.SetActive(false);
        novcicDugme.gameObject.SetActive(false);
        shurikenDugme.gameObject.SetActive(false);
        continueProzor.gameObject.SetActive(false);
        closeDugme.gameObject.SetActive(false);
        novcicDugme.interactable = false;
        continueCheck =false;
        shurikenDugme.interactable = false;

        restartDugme2.gameObject.SetActive(false);
        homeDugme2.gameObject.SetActive(false);

        // The coroutines start only after the counters are restored, and they run for the life of
        // this object.
        UpdateScore();
        UpdateCoin();
        StartCoroutine (SpawnLopta());
        StartCoroutine (SpawnBomba());
        StartCoroutine (SpawnCoin());
        
        highScoreText.gameObject.SetActive(false);
        newHighScoreSplash.gameObject.SetActive(false);
        highScoreText.text =""+highScore;
        timer.gameObject.SetActive(false);
        coinScore = PlayerPrefs.GetInt("CoinScore1",0);

        // Objects with these exact names must be active in the scene, or GetComponent is called on
        // null and throws.
        bonusZvuk = GameObject.Find("bonus").GetComponent<AudioSource>();
        zvukFijuce = GameObject.Find("boomLeti").GetComponent<AudioSource>();
        powerup = GameObject.Find("powerup").GetComponent<AudioSource>();
	}

	void OnApplicationFocus(){
		Pause();
	}

	void OnApplicationPause(){
		Pause();
	}

	/// <summary>
	/// Only raises the flag; on its next run Update shows the pause menu, freezes time and clears
	/// the flag.
	/// </summary>
	public void Pause(){
		
			paused = true;

	}

	/// <summary>
	/// Starts the resume countdown in Update instead of unfreezing at once.
	/// </summary>
	public void BackToG(){
		backToGame = true;
	}

	/// <summary>
	/// Chosen from the continue window; Update then spends 500 coins and reloads scene 9.
	/// </summary>
	public void NovciciContinue(){
		novciciCon = true;
	}

	/// <summary>
	/// Like the coin choice, but spends 10 shurikens.
	/// </summary>
	public void ShurikeniContinue(){
		shurikenCon = true;
	}

	 /// <summary>
	 /// Same effect as the countdown expiring: the continue window goes and the end screen shows.
	 /// </summary>
	 public void CloseContinue(){
	 	closeCon = true;
	 }

	 /// <summary>
	 /// Takes effect only while Update finds both multiplier flags true, which is also the only
	 /// time the button is interactable.
	 /// </summary>
	 public void Multiplier(){
	 	powerup.Play();
	 	ScoreMultiplier = true;
	 }
	 public void MagnetV(){
	 	powerup.Play();
         Magnet = true;    	
	 }

	// Update is called once per frame
	void Update ()
	{	spawnWaitCure = UnityEngine.Random.Range(12, 20);

			// Runs each frame while a multiplier is in stock and unused in this save. Once
			// ScoreMultiplier is set, the branch matching the stored MultiTime counts down and
			// fills the bar by time over duration, e.g. 12.5 s left of 25 gives 0.5. If MultiTime
			// matches none of 20, 25, 30, 35 or 40, the timer does not move.
			if (jebeniChekZaMultiChek == true  &&  jebeniChekZaMulti == true)
		{
		 butScoreMultiplier.interactable = true;
         ProgressBar.gameObject.SetActive(true);
		if (ScoreMultiplier == true)
        {
        	istinaMul=true;
            butScoreMultiplier.interactable = false;
            textScoreMulti.gameObject.SetActive(true);
            if(PlayerPrefs.GetFloat("MultiTime") == 20f){
            	ProgressBar.GetComponent<Image>().fillAmount = timeScoreMulti/20;
            	timeScoreMulti -= Time.deltaTime;
            		// Once the timer passes zero, both gating flags go false, so this whole block
            		// stops running for the rest of the round.
            		if(timeScoreMulti < 0){
                    textScoreMulti.gameObject.SetActive(false);
                    ScoreMultiplier = false;
                    jebeniChekZaMultiChek = false;
                    jebeniChekZaMulti =false;
                    }


            }

            if(PlayerPrefs.GetFloat("MultiTime") == 25f){
            	ProgressBar.GetComponent<Image>().fillAmount = timeScoreMulti/25;
            	timeScoreMulti -= Time.deltaTime;

            		if(timeScoreMulti < 0){
                    textScoreMulti.gameObject.SetActive(false);
                    ScoreMultiplier = false;
                    jebeniChekZaMultiChek = false;
                    jebeniChekZaMulti =false;
                    }


            }

            if(PlayerPrefs.GetFloat("MultiTime") == 30f){
            	ProgressBar.GetComponent<Image>().fillAmount = timeScoreMulti/30;
            	timeScoreMulti -= Time.deltaTime;
            		if(timeScoreMulti < 0){
                    textScoreMulti.gameObject.SetActive(false);
                    ScoreMultiplier = false;
                    jebeniChekZaMultiChek = false;
                    jebeniChekZaMulti =false;
                    }


            }

            if(PlayerPrefs.GetFloat("MultiTime") == 35f){
            	ProgressBar.GetComponent<Image>().fillAmount = timeScoreMulti/35;
            	timeScoreMulti -= Time.deltaTime;
            		if(timeScoreMulti < 0){
                    textScoreMulti.gameObject.SetActive(false);
                    ScoreMultiplier = false;
                    jebeniChekZaMultiChek = false;
                    jebeniChekZaMulti = false;
                    }


            }
            if(PlayerPrefs.GetFloat("MultiTime") == 40f){
            	ProgressBar.GetComponent<Image>().fillAmount = timeScoreMulti/40;
            	timeScoreMulti -= Time.deltaTime;
            		if(timeScoreMulti < 0){
                    textScoreMulti.gameObject.SetActive(false);
                    ScoreMultiplier = false;
                    jebeniChekZaMultiChek = false;
                    jebeniChekZaMulti =false;
                    }


            }

		}
		}

		// On every frame the multiplier ran, the stock is stored as brojMulti-1 using the count
		// read at Start, so 3 in stock is saved as 2 however many frames it runs.
		// ChekerMultiplier=1 makes Start disable the button while that key stays 1.
		if(istinaMul == true && istinaMulChek ==false){
			PlayerPrefs.SetInt("Multiplier",brojMulti-1);
			PlayerPrefs.SetInt("ChekerMultiplier",1);
		}

		istinaMul = istinaMulChek;	

		// Same scheme as the multiplier, with the durations 30, 40, 50, 60 or 70 read from
		// MagnetTime.
		if (jebeniChekZaMagChek == true  &&  jebeniChekZaMag == true)
		{
		 butMagnet.interactable = true;
         ProgressBarMagnet.gameObject.SetActive(true);
		if (Magnet == true)
        {
        	istinaMag=true;
            butMagnet.interactable = false;
            textMagnet.gameObject.SetActive(true);

            if(PlayerPrefs.GetFloat("MagnetTime") == 30f){
            	ProgressBarMagnet.GetComponent<Image>().fillAmount = timeMagnet/30;
            	timeMagnet -= Time.deltaTime;
            		if(timeMagnet < 0){
                    textMagnet.gameObject.SetActive(false);
                    Magnet = false;
                    jebeniChekZaMagChek = false;
                    jebeniChekZaMag =false;
                    }


            }
            if(PlayerPrefs.GetFloat("MagnetTime") == 40f){
            	ProgressBarMagnet.GetComponent<Image>().fillAmount = timeMagnet/40;
            	timeMagnet -= Time.deltaTime;
            		if(timeMagnet < 0){
                    textMagnet.gameObject.SetActive(false);
                    Magnet = false;
                    jebeniChekZaMagChek = false;
                    jebeniChekZaMag =false;
                    }


            }
            
            if(PlayerPrefs.GetFloat("MagnetTime") == 50f){
            	ProgressBarMagnet.GetComponent<Image>().fillAmount = timeMagnet/50;
            	timeMagnet -= Time.deltaTime;
            		if(timeMagnet < 0){
                    textMagnet.gameObject.SetActive(false);
                    Magnet = false;
                    jebeniChekZaMagChek = false;
                    jebeniChekZaMag =false;
                    }


            }
            if(PlayerPrefs.GetFloat("MagnetTime") == 60f){
            	ProgressBarMagnet.GetComponent<Image>().fillAmount = timeMagnet/60;
            	timeMagnet -= Time.deltaTime;
            		if(timeMagnet < 0){
                    textMagnet.gameObject.SetActive(false);
                    Magnet = false;
                    jebeniChekZaMagChek = false;
                    jebeniChekZaMag =false;
                    }


            }
            if(PlayerPrefs.GetFloat("MagnetTime") == 70f){
            	ProgressBarMagnet.GetComponent<Image>().fillAmount = timeMagnet/70;
            	timeMagnet -= Time.deltaTime;
            		if(timeMagnet < 0){
                    textMagnet.gameObject.SetActive(false);
                    Magnet = false;
                    jebeniChekZaMagChek = false;
                    jebeniChekZaMag =false;
                    }


            }
		}
		}

		// Same once-per-load stock decrement as for the multiplier.
		if(istinaMag == true && istinaMagChek ==false){
			PlayerPrefs.SetInt("Magnet",brojMagnet-1);
			PlayerPrefs.SetInt("ChekerMagnet",1);
		}

		istinaMag = istinaMagChek;	

		// While the round is over and ChekerContinue is 0, the end screen is hidden each frame and
		// the continue window is shown in its place. Difficulty is saved first so a continue
		// resumes it, and Life is stored as 3 for the reload.
		if (gameOver == true  &&  PlayerPrefs.GetInt("ChekerContinue") == 0)
		{
		PlayerPrefs.SetInt("BrojLoptiContinue",BrojLopti);
        PlayerPrefs.SetFloat("spawnWaitContinue",spawnWait);
        PlayerPrefs.SetFloat("waveWaitContinue",waveWait);
        PlayerPrefs.SetInt("Life",3);
        gameOverTexture.gameObject.SetActive(false);
        highScoreText.gameObject.SetActive(false);
        restartDugme.gameObject.SetActive(false);
        homeDugme.gameObject.SetActive(false);
        newHighScoreSplash.gameObject.SetActive(false);

		// Counts down in scaled time from 5 s; once under 0.5 s, when the rounded display shows 0,
		// the window closes itself.
		timeLeftCon -= Time.deltaTime;
        counter.text = "" + Mathf.Round(timeLeftCon);
         if (timeLeftCon < .50f){
         	 	closeCon = true;	
         }
        // Both buttons are shown regardless but become interactable only at 500 coins or 10
        // shurikens, the amounts the continue handlers subtract.
        if (coin >= 500)
            {
            novcicDugme.interactable = true;
            }
        if (shurikenValue >= 10)
            {
            shurikenDugme.interactable = true;
            }
        shurikenDugme.gameObject.SetActive(true);
        continueProzor.gameObject.SetActive(true);
        closeDugme.gameObject.SetActive(true);
        novcicDugme.gameObject.SetActive(true);
        }

        // ChekerContinue=1 keeps the continue window from opening again after the reload while the
        // key stays 1. The object named Brisi is destroyed before scene 9 loads.
        if(novciciCon){
        	PlayerPrefs.SetInt("ChekerContinue", 1);
        	PlayerPrefs.SetInt("CoinScore1", coin-500);
        	PlayerPrefs.SetInt("Life",3);
        	Destroy (GameObject.Find("Brisi"));
		    SceneManager.LoadScene(9);
        }

        if(shurikenCon){
        	PlayerPrefs.SetInt("ChekerContinue", 1);
        	PlayerPrefs.SetInt("Shuriken", shurikenValue - 10);
        	PlayerPrefs.SetInt("Life",3);
        	Destroy (GameObject.Find("Brisi"));
		    SceneManager.LoadScene(9);
        }
		// This block comes after the continue block, so on each frame its SetActive(true) calls
		// override the hiding above and the end screen stays up; CheckHighScore therefore runs
		// every frame too.
		if(closeCon)
	{
		novcicDugme.gameObject.SetActive(false);
		shurikenDugme.gameObject.SetActive(false);
        continueProzor.gameObject.SetActive(false);
        closeDugme.gameObject.SetActive(false);
        gameOverTexture.gameObject.SetActive(true);
        highScoreText.gameObject.SetActive(true);
        restartDugme.gameObject.SetActive(true);
        homeDugme.gameObject.SetActive(true);
        CheckHighScore();
	}
		
		// Values of -2 or lower take the bomb ending with its fade. 0, or -1 when two balls are
		// missed on one frame, takes the plain ending, once.
		if(lives <= -2)
		{
			Hearts.GetComponent<Image>().sprite = heart0;
			GameOverBomba();
		}

		if(lives <= 0 && lives > -2 && gameOver == false)
		{
			Hearts.GetComponent<Image>().sprite = heart0;
			GameOver();

		}

		// Lives 1..3 pick the heart sprite and are saved every frame; 0 and below are not saved
		// here.
		if(lives == 3)
		{
			Hearts.GetComponent<Image>().sprite = heart3;
			PlayerPrefs.SetInt("Life",lives);
		}

		if(lives == 2)
		{
			Hearts.GetComponent<Image>().sprite = heart2;
			PlayerPrefs.SetInt("Life",lives);
		}

		if(lives == 1)
		{
			Hearts.GetComponent<Image>().sprite = heart1;
			PlayerPrefs.SetInt("Life",lives);
		}

		// Cure counts 1..3 are saved and shown; higher values are neither saved nor shown here.
		if(cureC == 3)
		{
			PlayerPrefs.SetInt("Cure",cureC);
			cureText.text = "" + cureC ;
		}

		if(cureC == 2)
		{
			PlayerPrefs.SetInt("Cure",cureC);
			cureText.text = "" + cureC ;
		}

		if(cureC == 1)
		{
			PlayerPrefs.SetInt("Cure",cureC);
			cureText.text = "" + cureC ;
		}

		if(cureC == -1){
			cureText.text = "0";
		}

		// A rise over last frame's count starts another SpawnCure, which runs alongside any
		// earlier ones. Because bonusokidac2 starts at 0, a count already above 0 on the first
		// frame also counts as a rise.
		if(cureC > 0 && bonusokidac2 < cureC)
		{
			 StartCoroutine(SpawnCure());
		}

		bonusokidac2 = cureC;

		// Reaching 0 ends the round through a fade. The stored count becomes -1 and difficulty is
		// saved, then balls and bombs are cleared every frame. Scene 10 loads after 2.4 s of
		// unscaled time, which keeps running even when timeScale is 0.
		if(cureC == 0)
		{
			cureText.text = "0" ;
			PlayerPrefs.SetInt("Cure",cureC-1);
			PlayerPrefs.SetInt("BrojLoptiContinue",BrojLopti);
		    PlayerPrefs.SetFloat("spawnWaitContinue",spawnWait);
		    PlayerPrefs.SetFloat("waveWaitContinue",waveWait);

			
			fadePanelIMG.gameObject.SetActive(true);
			fadeAnim.SetTrigger("FadeOut");
			timeLeftFadeOut -= Time.unscaledDeltaTime;
			GameObject[] destroylopta = GameObject.FindGameObjectsWithTag("lopte");
	        foreach (GameObject loptadelete in destroylopta) Destroy(loptadelete);
	        GameObject[] destroybomba = GameObject.FindGameObjectsWithTag("bomba");
	        foreach (GameObject bombadelete in destroybomba) Destroy(bombadelete);
			if(timeLeftFadeOut < .1f)
			{
			Destroy (GameObject.Find("Brisi"));
			SceneManager.LoadScene (10);
			}
		}

		// Plays only on the frame the count becomes 0, because bonusokidac still holds last
		// frame's value here.
		if(cureC == 0 && bonusokidac != 0){
			bonusZvuk.Play();
		}

		 bonusokidac = cureC;
		// Pausing sets timeScale to 0 and places a BlokadaReference instance; objects tagged blok
		// are destroyed when the resume countdown ends.
		if (paused)
		{
			otkucavanje = false;
			paused = false;
			backToGameDugme.gameObject.SetActive(true);
            restartDugme2.gameObject.SetActive(true);
            homeDugme2.gameObject.SetActive(true);
            panel.gameObject.SetActive(true);
			Debug.Log("pause");
			Time.timeScale = 0;
            Instantiate(BlokadaReference, new Vector3(50, 60, 100), Quaternion.Euler(90, 0, 0));
		}

		if (backToGame)
		{
			otkucavanje = true;
            paused = false;
            backToGame = false;
            backToGameDugme.gameObject.SetActive(false);
            restartDugme2.gameObject.SetActive(false);
            homeDugme2.gameObject.SetActive(false);
            panel.gameObject.SetActive(false);
            timer.gameObject.SetActive(true);
        }

		// Counts in unscaled time because timeScale is still 0. The display is rounded, so 3.2 s
		// first shows 3, and play resumes below 0.5 s, after about 2.7 s.
		if (otkucavanje)
        {
            timeLeft -= Time.unscaledDeltaTime;
            timer.text = "" + Mathf.Round(timeLeft);
            if (timeLeft < .50f)
            {
            	timer.gameObject.SetActive(false);
                Time.timeScale = 1;
                otkucavanje = false;
                timeLeft = timeLeftP;
                GameObject[] destroyBlok = GameObject.FindGameObjectsWithTag("blok");
                foreach (GameObject bombadelete in destroyBlok) Destroy(bombadelete);
            }
        }

		// Integer Random.Range excludes the maximum, giving -35..34. Each of -12..0 is moved into
		// 13..34, e.g. -5 plus Range(18, 40), which is 18..39, gives 13..34. Each of 1..12 gets a
		// negative offset that puts it below zero. A moved value never matches a later test, so at
		// most one shift applies.
		xrandom = UnityEngine.Random.Range(-35, 35);

		if (xrandom == -12)
		{
			xrandom += UnityEngine.Random.Range(25, 47); 
		}

		if (xrandom == -11) 
		{ 
			xrandom += UnityEngine.Random.Range(24, 46);
		}

		if (xrandom == -10) 
		{ 
			xrandom += UnityEngine.Random.Range(23, 45);
		}

		if (xrandom == -9)
		{
			xrandom += UnityEngine.Random.Range(22, 44);
		}

		if (xrandom == -8) 
		{
			xrandom += UnityEngine.Random.Range(21, 43);
		}

		if (xrandom == -7)
		{ 
			xrandom += UnityEngine.Random.Range(20, 42);
		}

		if (xrandom == -6) 
		{ 
			xrandom += UnityEngine.Random.Range(19, 41);
		}

		if (xrandom == -5)
		{
			xrandom += UnityEngine.Random.Range(18, 40);
		}

		if (xrandom == -4)
		{
			xrandom += UnityEngine.Random.Range(17, 39);
		}

		if (xrandom == -3) 
		{
			xrandom += UnityEngine.Random.Range(16, 38);
		}

		if (xrandom == -2) 
		{ 
			xrandom += UnityEngine.Random.Range(15, 37);
		}

		if (xrandom == -1) 
		{ 
			xrandom += UnityEngine.Random.Range(14, 36);
		}

		if (xrandom == 0)
		{
			xrandom += UnityEngine.Random.Range(13, 35);
		}

		if (xrandom == 12)
		{
			xrandom += UnityEngine.Random.Range(-25, -47); 
		}

		if (xrandom == 11) 
		{ 
			xrandom += UnityEngine.Random.Range(-24, -46);
		}

		if (xrandom == 10) 
		{ 
			xrandom += UnityEngine.Random.Range(-23, -45);
		}

		if (xrandom == 9)
		{
			xrandom += UnityEngine.Random.Range(-22, -44);
		}

		if (xrandom == 8) 
		{
			xrandom += UnityEngine.Random.Range(-21, -43);
		}

		if (xrandom == 7)
		{ 
			xrandom += UnityEngine.Random.Range(-20, -42);
		}

		if (xrandom == 6) 
		{ 
			xrandom += UnityEngine.Random.Range(-19, -41);
		}

		if (xrandom == 5)
		{
			xrandom += UnityEngine.Random.Range(-18, -40);
		}

		if (xrandom == 4)
		{
			xrandom += UnityEngine.Random.Range(-17, -39);
		}

		if (xrandom == 3) 
		{
			xrandom += UnityEngine.Random.Range(-16, -38);
		}

		if (xrandom == 2) 
		{ 
			xrandom += UnityEngine.Random.Range(-15, -37);
		}

		if (xrandom == 1) 
		{ 
			xrandom += UnityEngine.Random.Range(-14, -36);
		}
		
	}	

	/// <summary>
	/// Throws BrojLopti balls per wave, spaced by spawnWait, then waits waveWait and makes the next
	/// wave harder. The force's x comes from xrandom and y is 3..25; z is 100 because float
	/// Range(100, 100) returns 100.
	/// </summary>
	IEnumerator SpawnLopta ()
	{
		yield return new WaitForSeconds (startWait);
		while (true)
		{
			for (int i = 0; i < BrojLopti; i++)
			{
				// gameOver breaks only the inner loop, so the outer loop keeps waiting through
				// waves without throwing.
				if(gameOver){
					break;
				}
				Vector3 throwForce = new Vector3(xrandom, UnityEngine.Random.Range(3,26), UnityEngine.Random.Range(100,100)); 
				GameObject lopta = Instantiate(LoptaReference, spawnValues, Quaternion.identity);
				lopta.GetComponent<Rigidbody>().AddForce(throwForce, ForceMode.Impulse);
				yield return new WaitForSeconds (spawnWait);
			}
			yield return new WaitForSeconds (waveWait);
			// spawnWait shrinks only while above 0.5: with 1.0 and a delaySpawn of 0.2 it goes
			// 0.8, 0.6, 0.4 and then stays.
			if(spawnWait > .5){
				spawnWait = spawnWait - delaySpawn;
			}
			// Each wave adds viseBombi balls; this grown count is what the continue keys save.
			BrojLopti = BrojLopti + viseBombi;
			
		}
	}

	/// <summary>
	/// Same pattern for coins, with a fixed count and fixed timing.
	/// </summary>
	IEnumerator SpawnCoin ()
	{
		yield return new WaitForSeconds (startWaitCoin);
		while (true)
		{
			for (int i = 0; i < BrojCoin; i++)
			{
				if(gameOver){
					break;
				}
				Vector3 throwForce = new Vector3(xrandom, UnityEngine.Random.Range(3,26), UnityEngine.Random.Range(100,100)); 
				GameObject coin = Instantiate(CoinReference, spawnValues, Quaternion.identity);
				coin.GetComponent<Rigidbody>().AddForce(throwForce, ForceMode.Impulse);
				yield return new WaitForSeconds (spawnWaitCoin);
			}
			yield return new WaitForSeconds (waveWaitCoin);
			
		}
	}

	/// <summary>
	/// Bombs follow the same pattern, and the whistle sound plays at each throw.
	/// </summary>
	IEnumerator SpawnBomba ()
	{
		yield return new WaitForSeconds (startWaitBomba);
		while (true)
		{
			for (int i = 0; i < BrojBombi; i++)
			{
				if(gameOver){
					break;
				}
				zvukFijuce.Play();
				Vector3 throwForce = new Vector3(xrandom, UnityEngine.Random.Range(3,26), UnityEngine.Random.Range(100,100)); 
				GameObject bomba = Instantiate(BombaReference, spawnValues, Quaternion.identity);
				bomba.GetComponent<Rigidbody>().AddForce(throwForce, ForceMode.Impulse);
				yield return new WaitForSeconds (spawnWaitBomba);
			}
			yield return new WaitForSeconds (waveWaitBomba);
		}
	}

	/// <summary>
	/// Drops cures at a fixed point with no force; each wait uses spawnWaitCure as Update last
	/// rolled it.
	/// </summary>
	IEnumerator SpawnCure ()
	{
		yield return new WaitForSeconds (startWaitCure);
		while (true)
		{
			for (int i = 0; i < BrojCura; i++)
			{
				if(gameOver){
					break;
				}
				Instantiate(CureReference, new Vector3(340, 14, 250), Quaternion.identity);
				yield return new WaitForSeconds (spawnWaitCure);
			}
			yield return new WaitForSeconds (waveWaitCure);
			
		}
	}
	/// <summary>
	/// Stores the running total on each call, so a reload through a continue keeps it.
	/// </summary>
	public void AddScore(int newScoreValue)
	{
		score += newScoreValue;
		PlayerPrefs.SetInt("TrenutniHighScore", score);
		UpdateScore();
	}
	void UpdateScore()
	{
		scoreText.text = "" + score;
		scoreOnMenuText.text = "" +score;
		
	}

	public void AddCoin(int newCoinValue)
	{
		coin += newCoinValue;
		UpdateCoin();
	}

	/// <summary>
	/// Saves the balance on each change; the coin continue subtracts 500 from this same key.
	/// </summary>
	void UpdateCoin()
	{
		coinText.text = "" + coin;
		PlayerPrefs.SetInt("CoinScore1", coin);
	}



	/// <summary>
	/// The splash compares against the high score loaded in Start, so it shows on every call. The
	/// save and the report compare against the stored high score, so each new best goes once.
	/// </summary>
	public void CheckHighScore(){
        if (score > highScore){
            newHighScoreSplash.gameObject.SetActive(true);
            if (score > PlayerPrefs.GetInt("HighScore1", 0)){
                Debug.Log("Saving Score");
                PlayerPrefs.SetInt("HighScore1", score);
                Social.ReportScore(score, TennisNinjaResources.leaderboard_high_score, success => {
                    });
            }
        }
    }

	/// <summary>
	/// The plain ending; Update runs it once because it checks gameOver first. Zeroing both
	/// power-up timers makes an active one expire on its next tick. Balls and bombs are destroyed,
	/// and setting gameOver stops the spawners and lets the continue window open on later frames
	/// when ChekerContinue is 0.
	/// </summary>
	public void GameOver()
	{
		 anim.SetTrigger("GameOver");
		 Destroy (GameObject.Find("Shadow"));
		 CheckHighScore ();
		 gameOverTexture.gameObject.SetActive(true);
	     highScoreText.gameObject.SetActive(true);
	     panel.gameObject.SetActive(true);
	     restartDugme.gameObject.SetActive(true);
         homeDugme.gameObject.SetActive(true);
         scoreOnMenuText.gameObject.SetActive(true);
         gameOver = true;
        timeScoreMulti = 0f;
         timeMagnet = 0f;
        GameObject[] destroylopta = GameObject.FindGameObjectsWithTag("lopte");
        foreach (GameObject loptadelete in destroylopta) Destroy(loptadelete);
        GameObject[] destroybomba = GameObject.FindGameObjectsWithTag("bomba");
        foreach (GameObject bombadelete in destroybomba) Destroy(bombadelete);

	}

	/// <summary>
	/// This is called every frame while lives are -2 or lower. The end screen appears once, after
	/// 1.3 s of unscaled fade time.
	/// </summary>
	public void GameOverBomba()
	{
		// Repeats every frame: the timers are zeroed, balls are cleared and the fade is
		// retriggered, while bombs are left in place.
		timeScoreMulti = 0f;
         timeMagnet = 0f;
		GameObject[] destroylopta1 = GameObject.FindGameObjectsWithTag("lopte");
        foreach (GameObject loptadelete in destroylopta1) Destroy(loptadelete);
        fadePanelIMGB.gameObject.SetActive(true);
		fadeAnimB.SetTrigger("FadeOut");
		timeLeftBombaMenu -= Time.unscaledDeltaTime;
		// The gameOver guard makes the menu appear once, and setting it lets Update's continue
		// window take over on later frames when ChekerContinue is 0.
		if(timeLeftBombaMenu < .1f && gameOver == false)
		{
			gameOver = true;
			CheckHighScore ();
			 gameOverTexture.gameObject.SetActive(true);
		     highScoreText.gameObject.SetActive(true);
		     panel.gameObject.SetActive(true);
		     restartDugme.gameObject.SetActive(true);
	         homeDugme.gameObject.SetActive(true);
	         scoreOnMenuText.gameObject.SetActive(true);
		} 

	}
}
