/*
 * Turns a tap on a ball into score and a record for animation. It adds scoreValue to the
 * GameController1 and copies the ball's position and rotation onto the object tagged
 * "ZaAnimaciju", setting that object's ballDestroyed flag. It then destroys the ball and plays the
 * shared ball sound.
 */
using UnityEngine;

public class clickToDestroy : MonoBehaviour
{
    private AudioSource zvukLopte;
    public int scoreValue;
    private GameController1 gameController;
    private ZaAnimaciju zaAnimaciju;
    // Use this for initialization
    private void Start ()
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

        GameObject ZaAnimacijuObject = GameObject.FindWithTag("ZaAnimaciju");
        if (ZaAnimacijuObject != null)
        {
            zaAnimaciju = ZaAnimacijuObject.GetComponent<ZaAnimaciju>();
        }
        if (zaAnimaciju == null)
        {
            Debug.Log("Cannot find 'ZaAnimaciju' script");
        }
        zvukLopte = GameObject.Find("loptaZvuk").GetComponent<AudioSource>();
    }

    public void OnMouseDown()
    {
        // With ScoreMultiplier on, scoreValue is added one extra time, so a scoreValue of 10 gives
        // 20 in total.
        if(gameController.ScoreMultiplier ==true)
        {
            gameController.AddScore(scoreValue * 1);
        }
        gameController.AddScore(scoreValue);
        zaAnimaciju._lastPosition = transform.position;
        zaAnimaciju._lastRotation = transform.rotation;
        
        zaAnimaciju.ballDestroyed = true;
        Debug.Log(zaAnimaciju._lastPosition);
        // Destroy takes effect at the end of the frame, so the sound code below still runs.
        Destroy(gameObject);
        if (zvukLopte.isPlaying) { 
            zvukLopte.Stop();
            zvukLopte.Play();
        }
        else
        zvukLopte.Play();

    }
}
