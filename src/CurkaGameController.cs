using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bonus scene's controller: keeps the round's running score, as GameController1 does.
/// </summary>
public class CurkaGameController : MonoBehaviour {

    public Text scoreText;
    private int score;

    // Use this for initialization
    void Start () {
        //Rezultat se nastavlja od trenutnog rezultata runde
        score = PlayerPrefs.GetInt("TrenutniHighScore", score);
        UpdateScore();
    }

    public void AddScore(int newScoreValue)
    {
        score += newScoreValue;
        PlayerPrefs.SetInt("TrenutniHighScore", score);
        UpdateScore();
    }

    void UpdateScore()
    {
        scoreText.text = "" + score;
    }
}
