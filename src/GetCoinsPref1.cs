using UnityEngine;

public class GetCoinsPref1 : MonoBehaviour {


	// Use this for initialization
	 
	private int coinValue;
	/// <summary>
	/// Reads the stored total at start; GetCoins reads it again before it adds.
	/// </summary>
	void Start () {
		coinValue = PlayerPrefs.GetInt ("CoinScore1", 0);
	}
	
	public void GetCoins()
	{
		// Adds 40 to the stored total, read afresh so that awards in one frame stack.
		coinValue = PlayerPrefs.GetInt ("CoinScore1", 0);
		PlayerPrefs.SetInt ("CoinScore1", coinValue + 40);
	}
	// Update is called once per frame
	void Update () {
		coinValue = PlayerPrefs.GetInt ("CoinScore1", 0);

	}
}
