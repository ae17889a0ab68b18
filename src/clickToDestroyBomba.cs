using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Bomb: a tap costs 7 lives, freezes it, and sec seconds later spawns a splash at the tap's
/// pointer and goes.
/// </summary>
public class clickToDestroyBomba : MonoBehaviour
{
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
    private void Start()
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
        anim = GetComponent<Animator>();
        startovanjeA = false;
        zvukBombe = GameObject.Find("boomZvuk").GetComponent<AudioSource>();
        zvukFijuce = GameObject.Find("boomLeti").GetComponent<AudioSource>();
    }

    public void OnMouseDown()
    {

        // The collider is disabled right after, so one bomb cannot be tapped twice.
        gameController.lives = gameController.lives - 7;
        startovanjeA = true;
        gameObject.GetComponent<SphereCollider>().enabled = false;
        // Halts physics and spin so the bomb stays put until the splash.
        gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        gameObject.GetComponent<RandomRotation>().enabled = false;
        // The pointer at the tap is projected 50 units in front of the camera; the splash comes
        // there sec seconds after the tap.
        splashPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 50));
        StartCoroutine(Splash());
    }
    IEnumerator Splash()
    {
        yield return new WaitForSeconds(sec);
        if (startovanjeA == true)
        {
            // The splash is removed after lifetime seconds.
            Destroy(Instantiate(splashReference, splashPos, Quaternion.identity), lifetime);
            zvukFijuce.Stop();
            if (zvukBombe.isPlaying)
            {
                zvukBombe.Stop();
                zvukBombe.Play();
            }
            else
                zvukBombe.Play();
        }
        startovanjeA = false;
        Destroy(gameObject);
    }
}
