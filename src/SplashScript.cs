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
        // The ball's pose is read before the wait, so a ball destroyed within sec doesn't move
        // this splash.
        Vector3 pozicija = _ZaAnimaciju._lastPosition;
        Quaternion rotacija = _ZaAnimaciju._lastRotation;
        //Spawn splash effect
        yield return new WaitForSeconds(sec);
        Instantiate(splashReference, pozicija, rotacija);
        Instantiate(effectReference, pozicija, rotacija);
    }
}
