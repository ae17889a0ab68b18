/*
 * Handles a tap on a ball. It adds score through GameController1, or adds it twice while
 * ScoreMultiplier is on. It records the ball's pose and sets ballDestroyed on the ZaAnimaciju1
 * object tagged ZaAnimaciju, so SplashScript1 can spawn effects there. Then it destroys the ball
 * and restarts the pop sound.
 */
using UnityEngine;

public class clickToDestroy1 : MonoBehaviour {

    private AudioSource zvukLopte;


    //score value of object
    public int scoreValue;
    private GameController1 gameController;
    private ZaAnimaciju1 zaAnimaciju;

    // Use this for initialization
    void Start ()
    {
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController1>();
        }
        if (gameController == null)
        {
            Debug.Log("Cannot find 'GameController' script");
        }


        //Za animaciju kad pukne lopta
        GameObject zaAnimacijuObject = GameObject.FindWithTag("ZaAnimaciju");
        if (zaAnimacijuObject != null)
        {
            zaAnimaciju = zaAnimacijuObject.GetComponent<ZaAnimaciju1>();
        }
        if (zaAnimaciju == null)
        {
            Debug.Log("Cannot find 'ZaAnimaciju' script");
        }

        zvukLopte = GameObject.Find("loptaZvuk").GetComponent<AudioSource>();
    }
   

        //OnMouseDepends of Collider
    public void OnMouseDown()
    {
        // With ScoreMultiplier on, scoreValue 10 gives two AddScore calls of 10 each, so 20 in
        // total.
        if(gameController.ScoreMultiplier == true)
        {
            gameController.AddScore(scoreValue * 1); //Pojacanje rezultata multiplierom
        }
        gameController.AddScore(scoreValue);//Dodaj rezultat
        

        //Animacija kad pukne lopta
        zaAnimaciju._lastPosition = transform.position;
        // The pose is written before ballDestroyed is set, so a splash that reads these fields
        // sees this ball's position.
        zaAnimaciju._lastRotation = transform.rotation;
        zaAnimaciju.ballDestroyed = true;
        Debug.Log(zaAnimaciju._lastPosition);

        //iscezni
        Destroy(gameObject);

        // Destroy removes the ball only at the end of the frame, so this code still runs; the
        // sound comes from a separate object named loptaZvuk.
        if (zvukLopte.isPlaying)
        {
            zvukLopte.Stop();
            zvukLopte.Play();
        }
        else
        {
            zvukLopte.Play();
        }
    }
}
