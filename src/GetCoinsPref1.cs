using UnityEngine;

public class GetCoinsPref1 : MonoBehaviour {


	// Use this for initialization
	 
	private int coinValue;
	/// <summary>
	/// Reads the stored total once so that GetCoins has a base to add to.
	/// </summary>
	void Start () {
		coinValue = PlayerPrefs.GetInt ("CoinScore1", 0);
	}
	
	public void GetCoins()
	{
		// Adds 40 to the cached total, and Update refreshes the cache each frame so repeated
		// awards stack.
		PlayerPrefs.SetInt ("CoinScore1", coinValue + 40);
	}
	// Update is called once per frame
	void Update () {
		coinValue = PlayerPrefs.GetInt ("CoinScore1", 0);

	}
}
