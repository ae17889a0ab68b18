/*
 * Turns a coin into a collectible that flies to target. A tap, or the controller's Magnet while
 * the coin is beyond z 200, starts the flight. Update lerps the coin from startPosition to
 * targetPos over 1/speed seconds. It calls AddCoin and plays the coin sound on the frame the
 * flight begins, which it detects by comparing istina with last frame's value held in bonusokidac.
 */
using UnityEngine;

public class clickToCoin1 : MonoBehaviour {
 


    //score novcica
    public int coinValue;
    private GameController1 gameController;

    private SplashScript _SplashScript;

    private bool istina = false;
    private Vector3 targetPos;
    public Vector3 target;

    private Vector3 startPosition;

    private float timer;
    public float speed;

    private AudioSource zvukNovcica;
    private bool bonusokidac;


    // Use this for initialization
    void Start () {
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
	void Update () {

        if(gameController.Magnet == true)
        {

       
            // While the magnet is on and z stays above 200, startPosition is reset to the current
            // spot on each frame, so the lerp starts from wherever the coin is now.
            if (gameObject.transform.position.z > 200)
            {
                startPosition = transform.position;
                istina = true;
            }
        }
        if (istina == true)
        {
            

            // With speed 4, timer reaches 1 after about 0.25 seconds; Lerp clamps t, so the coin
            // stops on targetPos.
            if (timer < 1)
            {
                timer += Time.deltaTime * speed;
                transform.position = Vector3.Lerp(startPosition, targetPos, timer);

            }

        }
        else if (timer >= 1)
        {
            timer = 0;
            istina = false;
        }

        // Rising-edge test: AddCoin runs only on the frame where istina is true and was false on
        // the previous frame. Later frames, or a second tap, add nothing.
        if(istina == true && bonusokidac == false)
        {
            gameController.AddCoin(coinValue);
            if (zvukNovcica.isPlaying)
            {
                zvukNovcica.Stop();
                zvukNovcica.Play();
            }
            else
            {
                zvukNovcica.Play();
            }
        }

        // Remembers this frame's istina value for the edge test on the next frame.
        bonusokidac = istina;
        

    }

    //OnMouseDepends of Collider
    public void OnMouseDown()
    {
        // Starts the flight from the spot where the coin was tapped; the coin is added in Update
        // and not here.
        startPosition = transform.position;
        istina = true;
       
            if (zvukNovcica.isPlaying)
            {
                zvukNovcica.Stop();
                zvukNovcica.Play();
            }
            else
            {
                zvukNovcica.Play();
            }
        
    }
}
