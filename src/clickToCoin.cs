/*
 * Makes a coin fly to a fixed target and credits its value once per flight. A flight starts on a
 * tap, or while the game controller's Magnet flag is on and the coin is beyond z 200. Start finds
 * the GameController1 on the object tagged "GameController" and the shared coin sound. Update then
 * moves the coin with a timer-driven Lerp and detects the frame on which the flight begins, so
 * that it can add the coin and play the sound.
 */
using UnityEngine;

public class clickToCoin : MonoBehaviour
{
    private AudioSource zvukNovcica;
    public int coinValue;
    private GameController1 gameController;
    private SplashScript _SplashScript;
    private ZaAnimaciju zaAnimaciju;
    private bool istina;
    private Vector3 targetPos;
    public Vector3 target;
    private Vector3 startPosition;
    private float timer;

    public float speed;
    private bool bonusokidac;
    // Use this for initialization
    private void Start()
    {
        istina = false;
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");


        if (gameControllerObject != null)
        {

            gameController = gameControllerObject.GetComponent<GameController1>();
        }
        if (gameController == null)
        {

            Debug.Log("Cannot find 'GameController' script");
        }
        targetPos = target;
        timer = 0;

      zvukNovcica = GameObject.Find("novcicZvuk").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(gameController.Magnet == true)
        {
            if(gameObject.transform.position.z >200)
            {
                startPosition = transform.position;
                istina = true;
            }
        }
        
        if (istina == true)
        {
            if(timer < 1)
            {
                // Lerp reaches the target at timer 1, and the timer stops advancing after that.
                // For example, at speed 2 and 60 fps the timer gains about 0.033 per frame, so the
                // flight takes about half a second.
                timer += Time.deltaTime * speed;
                transform.position = Vector3.Lerp(startPosition, targetPos, timer);
            }
        }
        else if(timer >=1)
        {
            timer = 0;
            istina = false;
        }
        // bonusokidac holds istina from the previous frame, so AddCoin runs only on the frame the
        // flight starts and not on every frame of it.
        if(istina == true && bonusokidac == false)
        {
            gameController.AddCoin(coinValue);
            // Stop then Play restarts the shared clip from its start when it is already playing.
            if (zvukNovcica.isPlaying)
            {
                zvukNovcica.Stop();
                zvukNovcica.Play();
            }
            else
                zvukNovcica.Play();
        }
        bonusokidac = istina;
    }

    public void OnMouseDown()
    {
        startPosition = transform.position;
        istina = true;
        if (zvukNovcica.isPlaying)
        {
            zvukNovcica.Stop();
            zvukNovcica.Play();
        }
        else
            zvukNovcica.Play();
        
    }
}
