using UnityEngine;
using UnityEngine.UI;

public class GetCoinsPref : MonoBehaviour {
	private int coinValue;
	private int shurikenValue;
	
	void Start () {
			coinValue = PlayerPrefs.GetInt("CoinScore1", 0);
			shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
        
	}
	
	 public void GetCoins() {
		// Adds to the value cached at the last Update, so two calls in one frame still add only
		// 100.
		PlayerPrefs.SetInt("CoinScore1", coinValue + 100);
	}

	public void GetShurikens() {
		PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
	}

	void Update () {
		coinValue = PlayerPrefs.GetInt("CoinScore1", 0);
			shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
    	}
    	
}
