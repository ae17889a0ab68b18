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
		// Adds to the stored value, read afresh so that two calls in one frame add 200.
		coinValue = PlayerPrefs.GetInt("CoinScore1", 0);
		PlayerPrefs.SetInt("CoinScore1", coinValue + 100);
	}

	public void GetShurikens() {
		shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
		PlayerPrefs.SetInt("Shuriken", shurikenValue + 1);
	}

	void Update () {
		coinValue = PlayerPrefs.GetInt("CoinScore1", 0);
			shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
    	}
    	
}
