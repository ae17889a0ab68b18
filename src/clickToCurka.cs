/*
 * Counts taps on this object, adding scoreValue to the CurkaGameController for each tap, and shows
 * the running hit count. Each time the count reaches a multiple of 20 from 20 to 140, it grants
 * one stored shuriken. OnMouseDown only scores and increments the counter; all display and reward
 * work happens in Update, which reads the counter once per frame. The shuriken total lives in
 * PlayerPrefs under "Shuriken" and is reread into its label at the end of every Update, so the
 * label follows each award.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickToCurka : MonoBehaviour
{

    public int scoreValue;
    private CurkaGameController gameController;
    int counter;
    public Text Hits;
    private AudioSource zvukShuriken;
    int shurikenValue;
    public Text shurikeni;
    public Text shurikeniGot;
    /// <summary>
    /// Each bonusokidac field holds the counter as seen in the previous frame and is compared with
    /// its threshold to find the frame on which the count reaches it. Starting each field at its
    /// own threshold blocks an award on the very first frame; after that frame, all of them hold
    /// the same value.
    /// </summary>
    int bonusokidac20 = 20;
    int bonusokidac40 = 40;
    int bonusokidac60 = 60;
    int bonusokidac80 = 80;
    int bonusokidac100 = 100;
    int bonusokidac120 = 120;
    int bonusokidac140 = 140;
    // Use this for initialization
    private void Start()
    {
        // The saved total is loaded here so the label is right before the first Update; it is 0 if
        // nothing is stored.
        shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
        shurikeni.text = "" + shurikenValue;

        counter = 0;
      zvukShuriken = GameObject.Find("zvukShuriken").GetComponent<AudioSource>();


        GameObject gameControllerObject = GameObject.FindWithTag("GameController");


        if (gameControllerObject != null)
        {

            gameController = gameControllerObject.GetComponent<CurkaGameController>();
        }
        if (gameController == null)
        {

            Debug.Log("Cannot find 'GameController' script");
        }

        // The award notice starts hidden. It is shown on an award and hidden again at the next
        // hit.
        shurikeniGot.gameObject.SetActive(false);
    }

    public void OnMouseDown()
    {

        gameController.AddScore(scoreValue);

        counter++;



    }
    public void Update()
    {

        // Wording is singular for 0 and 1 ("1 HIT!") and plural from 2 on ("2 HITS!").
        if (counter <= 1)
        {
            Hits.text = counter + " HIT!";
        }
        else
        {
            Hits.text = counter + " HITS!";
        }

        // The award is given when counter is 20 and was not 20 in the previous frame. As the
        // counter goes from 19 to 20, the frame at 20 still sees the old 19 and awards; the next
        // frame sees 20 and does not. The award is seen only if an Update runs while counter
        // equals 20.
        if (counter == 20 && bonusokidac20 != 20)
        {
            // Writes one more than the total read in the previous Update; the reread at the end of
            // this Update picks it up.
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac20 = counter;
        // The 21st hit hides the notice shown at 20, and each later threshold is handled the same
        // way one hit after it.
        if (counter == 21)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 40 && bonusokidac40 != 40)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac40 = counter;
        if (counter == 41)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 60 && bonusokidac60 != 60)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac60 = counter;
        if (counter == 61)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 80 && bonusokidac80 != 80)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac80 = counter;
        if (counter == 81)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 100 && bonusokidac100 != 100)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac100 = counter;
        if (counter == 101)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 120 && bonusokidac120 != 120)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac120 = counter;
        if (counter == 121)
        {
            shurikeniGot.gameObject.SetActive(false);
        }
        if (counter == 140 && bonusokidac140 != 140)
        {
            PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
            shurikeniGot.gameObject.SetActive(true);

            if (zvukShuriken.isPlaying)
            {
                zvukShuriken.Stop();
                zvukShuriken.Play();
            }
            else
            {
                zvukShuriken.Play();
            }
        }
        bonusokidac140 = counter;
        if (counter == 141)
        {
            shurikeniGot.gameObject.SetActive(false);
        }

        shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
        shurikeni.text = "" + shurikenValue;
    }
}
