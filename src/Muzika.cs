using UnityEngine;
using System.Collections;

public class Muzika : MonoBehaviour {

    private AudioSource MuzikaZ;

    public float sec;

    //Instance
    public static Muzika Instance { get; set; }


    // Use this for initialization
    void Start () {
        // The first instance is kept across scene loads; a copy made when its scene loads again
        // goes, so one music plays on.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        
        MuzikaZ = GameObject.Find("Muzika").GetComponent<AudioSource>();

        StartCoroutine(MuzikaPlay());
    }


    IEnumerator MuzikaPlay()
    {
        //Impact sa opcijom delay
        yield return new WaitForSeconds(sec);
        // Plays after sec seconds, on the object named "Muzika".
        MuzikaZ.Play();
    }

}
