using UnityEngine;
using System.Collections;

public class SplashScript1 : MonoBehaviour {

    public GameObject splashReference;
    public GameObject effectReference;
    private ZaAnimaciju1 _ZaAnimaciju;

    public float sec;

    // Use this for initialization
    public void Start()
    {
                // Requires a ZaAnimaciju1 on the same object; without one, Update throws on every
                // frame.
                _ZaAnimaciju = GetComponent<ZaAnimaciju1>();
    }

    // Update is called once per frame
    public void Update()
    {
        // A new coroutine starts on every frame while ballDestroyed stays true, so one splash pair
        // spawns per frame for as long as the flag is set.
        if (_ZaAnimaciju.ballDestroyed == true)
        {
            StartCoroutine(Splash());
        }
    }

    IEnumerator Splash()
    {
        

            // Reads position and rotation before the delay, so a later ball destroyed during the
            // wait doesn't move where this splash lands.
            Vector3 pozicija = _ZaAnimaciju._lastPosition;
            Quaternion rotacija = _ZaAnimaciju._lastRotation;
            //Spawn splash effect
            yield return new WaitForSeconds(sec);
            Instantiate(splashReference, pozicija, rotacija);
            Instantiate(effectReference, pozicija, rotacija);
            

    }
}
