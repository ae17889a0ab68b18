using UnityEngine;

/// <summary>
/// Tapped cure: lowers the round's cure count by one and removes itself.
/// </summary>
public class clickToCure : MonoBehaviour
{
    private GameController1 gameController;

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
    }

    public void OnMouseDown()
    {
        gameController.cureC = gameController.cureC - 1;
        //iscezni
        Destroy(gameObject);
    }
}
