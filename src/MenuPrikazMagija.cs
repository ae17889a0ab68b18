using UnityEngine;
using UnityEngine.UI;



public class MenuPrikazMagija : MonoBehaviour {


    private int brojMulti;
    public Text brojMultiText;

    private int brojMagnet;
    public Text brojMagnetText;

    // Use this for initialization
    void Start () {
        // Shows the stored item counts; a key that was never saved shows 0.
        brojMulti = PlayerPrefs.GetInt("Multiplier", 0);
        brojMultiText.text = "" + brojMulti;

        brojMagnet = PlayerPrefs.GetInt("Magnet", 0);
        brojMagnetText.text = "" + brojMagnet;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
