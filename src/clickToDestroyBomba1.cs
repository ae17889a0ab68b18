using UnityEngine;
using System.Collections;

/// <summary>
/// Handles a tap on a bomb. The tap takes 7 lives at once, freezes the bomb in place and turns off
/// its collider. After sec seconds it spawns a splash at the tapped screen point, stops the
/// whistling sound, plays the explosion and destroys the bomb. The splash object is destroyed after
/// lifetime seconds.
/// </summary>
public class clickToDestroyBomba1 : MonoBehaviour {

    private AudioSource zvukBombe;
    private AudioSource zvukFijuce;

    public Animator anim;
    private bool startovanjeA;
    private GameController1 gameController;

    public float sec;

    public GameObject splashReference;
    private Vector3 splashPos;

    public float lifetime;

    // Use this for initialization
    void Start () {
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController1>();
        }
        if (gameController == null)
        {
            Debug.Log("Cannot find 'GameController' script");
        }

        anim = GetComponent<Animator>();
        startovanjeA = false;


        zvukBombe = GameObject.Find("boomZvuk").GetComponent<AudioSource>();
        zvukFijuce = GameObject.Find("boomLeti").GetComponent<AudioSource>();
    }

    //OnMouseDepends of Collider
    public void OnMouseDown()
    {
        //Life dodaj minus
        gameController.lives -= 7;

        //Eksplozija animacija pokreni
        startovanjeA = true;
        // Turning off the collider stops any further OnMouseDown on this bomb, so lives are taken
        // once.
        gameObject.GetComponent<SphereCollider>().enabled = false;

        // Zeroing both velocities and turning off gravity keeps the bomb still while it waits to
        // explode.
        gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

        gameObject.GetComponent<Rigidbody>().useGravity = false;
        gameObject.GetComponent<RandomRotation>().enabled = false;

        //SplashPos na poziciju kursora pri dodiru
        splashPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 50.0f));

        // One Splash wait starts at the tap, so the splash comes sec seconds after it.
        StartCoroutine(Splash());

    }

    IEnumerator Splash()
    {

        yield return new WaitForSeconds(sec);
        // Set true only by OnMouseDown before this coroutine starts. The flag is cleared
        // afterwards, and the bomb is destroyed whatever its value.
        if (startovanjeA == true)
        {
            //Unisti Splash posle lifetime
            Destroy(Instantiate(splashReference, splashPos, Quaternion.identity), lifetime);
            zvukFijuce.Stop();
            if (zvukBombe.isPlaying)
            {
                zvukBombe.Stop();
                zvukBombe.Play();
            }
            else
            {
                zvukBombe.Play();
            }
        }

        startovanjeA = false;

        //Unisti sebe
        Destroy(gameObject);

    }
}
