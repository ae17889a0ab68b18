using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {

    public GameObject splashReference;
    public GameObject effectReference;
    private ZaAnimaciju _ZaAnimaciju;

    public float sec;

    // Use this for initialization
    public void Start()
    {
        _ZaAnimaciju = GetComponent<ZaAnimaciju>();
    }

    // Update is called once per frame
    public void Update()
    {
        // Clearing the flag makes each destroyed ball splash once, as AktiiranjeAnimacije1 does
        // for SplashScript1.
        if (_ZaAnimaciju.ballDestroyed == true)
        {
            StartCoroutine(Splash());
            _ZaAnimaciju.ballDestroyed = false;
        }
    }

    IEnumerator Splash()
    {
        //Spawn splash effect
        yield return new WaitForSeconds(sec);
        Instantiate(splashReference, _ZaAnimaciju._lastPosition, _ZaAnimaciju._lastRotation);
        Instantiate(effectReference, _ZaAnimaciju._lastPosition, _ZaAnimaciju._lastRotation);
    }
}
