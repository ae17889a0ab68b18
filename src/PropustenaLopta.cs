using UnityEngine;

/// <summary>
/// Ball that gets past the player: once it falls back below the height it was thrown from, the
/// round loses one life and the ball goes.
/// </summary>
public class PropustenaLopta : MonoBehaviour
{
    private GameController1 gameController;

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
    }

    // Update is called once per frame
    void Update ()
    {
        //lopta je pala ispod visine sa koje je bacena
        if (transform.position.y < gameController.spawnValues.y)
        {
            gameController.lives = gameController.lives - 1;
            Destroy(gameObject);
        }
    }
}
