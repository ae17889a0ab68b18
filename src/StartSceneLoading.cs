using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSceneLoading : MonoBehaviour {

	
	
    void Start ()
    {
        //Nova runda krece ispocetka: brise se stanje prethodne runde
        PlayerPrefs.SetInt("TrenutniHighScore", 0);
        PlayerPrefs.SetInt("ChekerContinue", 0);
        PlayerPrefs.SetInt("ChekerMultiplier", 0);
        PlayerPrefs.SetInt("ChekerMagnet", 0);
        // Without these keys the round takes its scene's own lives, cures and difficulty.
        PlayerPrefs.DeleteKey("Life");
        PlayerPrefs.DeleteKey("Cure");
        PlayerPrefs.DeleteKey("BrojLoptiContinue");
        PlayerPrefs.DeleteKey("spawnWaitContinue");
        PlayerPrefs.DeleteKey("waveWaitContinue");

        // Loads by build index 2, so changing the build order changes where it goes.
        SceneManager.LoadScene(2, LoadSceneMode.Single);
    }
}
