/*
 * Plays a ninja animation picked by where a ball was last seen, then spawns a splash there after a
 * delay. Start caches the ninja's Animator and a ZaAnimaciju1 component on this object. Each
 * frame, Update polls that component's ballDestroyed flag. When the flag is set, Update matches
 * _lastPosition against a grid of rectangles, sets the matching trigger, starts Splash and clears
 * the flag, so the other component raises the flag and this one consumes it. Update reads
 * _ZaAnimaciju without a null check, so it relies on Start having found the component.
 */
using UnityEngine;
using System.Collections;

public class AktiiranjeAnimacije1 : MonoBehaviour {

    /// <summary>
    /// Prefab that Splash copies into the scene at the ball's last position.
    /// </summary>
    public GameObject splashReference;
    public Animator anim;
    /// <summary>
    /// Object whose Animator receives every trigger that Update sets.
    /// </summary>
    public GameObject ninja;
    /// <summary>
    /// Delay in seconds between handling a destroyed ball and spawning its splash.
    /// </summary>
    public float sec;
    private ZaAnimaciju1 _ZaAnimaciju;

    // Use this for initialization
    public  void Start  () {
        anim = GetComponent<Animator>();
        // This overwrites the value from the line above, so triggers go to the ninja's Animator
        // and not to one on this object.
        anim = ninja.GetComponent<Animator>();

        _ZaAnimaciju = GetComponent<ZaAnimaciju1>();

        // A missing component only produces a log message here, and Start goes on.
        if (_ZaAnimaciju == null)
        {
            Debug.Log("_ZaAnimaciju1 is null. This is the problem");
        }
    }
	
	// Update is called once per frame
	public void Update () {

        // The regions form columns at x = -58, -32, 0, 32 and 58 and rows at y = 21, 37 and 58,
        // with 0.1-wide gaps between neighbours. The top row (y from 58.1 to 200) uses its own
        // split at x = -45, 0 and 45. The bounds never overlap, so at most one trigger fires per
        // destroyed ball even though each test is a separate if.
        if (_ZaAnimaciju.ballDestroyed)
        {
            //LeviSkroz1
            if (_ZaAnimaciju._lastPosition.x >= -200f && _ZaAnimaciju._lastPosition.x <= -58f && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                // The left edge x = -200 is an inclusive limit, so a ball at x = -200.5 matches no
                // left region.
                anim.SetTrigger("LeviSkroz1");
            }
            //LeviSkroz2
            if (_ZaAnimaciju._lastPosition.x >= -200f && _ZaAnimaciju._lastPosition.x <= -58f && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("LeviSkroz2");
            }
            //LeviSkroz3
            if (_ZaAnimaciju._lastPosition.x >= -200f && _ZaAnimaciju._lastPosition.x <= -58f && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("LeviSkroz3");
            }
            //LeviSkroz4
            if (_ZaAnimaciju._lastPosition.x >= -200f && _ZaAnimaciju._lastPosition.x <= -45.1 && _ZaAnimaciju._lastPosition.y >= 58.1 && _ZaAnimaciju._lastPosition.y <= 200f)
            {
                // The top-left region reaches x = -45.1, past the -58 column edge, because the top
                // row has only four columns and no middle ones.
                anim.SetTrigger("LeviSkroz4");
            }
            //LeviSrednji1
            if (_ZaAnimaciju._lastPosition.x >= -57.9 && _ZaAnimaciju._lastPosition.x <= -32.1 && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                anim.SetTrigger("LeviSrednji1");
            }
            //LeviSrednji2
            if (_ZaAnimaciju._lastPosition.x >= -57.9 && _ZaAnimaciju._lastPosition.x <= -32.1 && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("LeviSrednji2");
            }
            //LeviSrednji3
            if (_ZaAnimaciju._lastPosition.x >= -57.9 && _ZaAnimaciju._lastPosition.x <= -32.1 && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("LeviSrednji3");
            }
            //Levi1
            if (_ZaAnimaciju._lastPosition.x >= -32f && _ZaAnimaciju._lastPosition.x <= 0f && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                anim.SetTrigger("Levi1");
            }
            //Levi2
            if (_ZaAnimaciju._lastPosition.x >= -32f && _ZaAnimaciju._lastPosition.x <= 0f && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("Levi2");
            }
            //Levi3
            if (_ZaAnimaciju._lastPosition.x >= -32f && _ZaAnimaciju._lastPosition.x <= 0f && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("Levi3");
            }
            //LeviGore
            if (_ZaAnimaciju._lastPosition.x >= -45f && _ZaAnimaciju._lastPosition.x <= 0f && _ZaAnimaciju._lastPosition.y >= 58.1 && _ZaAnimaciju._lastPosition.y <= 200f)
            {
                anim.SetTrigger("LeviGore");
            }
            //Desni1
            if (_ZaAnimaciju._lastPosition.x >= 0.1 && _ZaAnimaciju._lastPosition.x <= 32f && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                // For example, _lastPosition = (10, 30) passes x in [0.1, 32] but fails y <= 21
                // here, and it matches Desni2 in the next test instead.
                anim.SetTrigger("Desni1");
            }
            //Desni2
            if (_ZaAnimaciju._lastPosition.x >= 0.1 && _ZaAnimaciju._lastPosition.x <= 32f && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("Desni2");
            }
            //Desni3
            if (_ZaAnimaciju._lastPosition.x >= 0.1 && _ZaAnimaciju._lastPosition.x <= 32f && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("Desni3");
            }
            //DesniGore
            if (_ZaAnimaciju._lastPosition.x >= 0.1 && _ZaAnimaciju._lastPosition.x <= 45f && _ZaAnimaciju._lastPosition.y >= 58.1 && _ZaAnimaciju._lastPosition.y <= 200f)
            {
                // DesniGore runs to x = 45, mirroring LeviGore's -45 on the left.
                anim.SetTrigger("DesniGore");
            }
            //DesniSrednji1
            if (_ZaAnimaciju._lastPosition.x >= 32.1 && _ZaAnimaciju._lastPosition.x <= 58f && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                anim.SetTrigger("DesniSrednji1");
            }
            //DesniSrednji2
            if (_ZaAnimaciju._lastPosition.x >= 32.1 && _ZaAnimaciju._lastPosition.x <= 58f && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("DesniSrednji2");
            }
            //DesniSrednji3
            if (_ZaAnimaciju._lastPosition.x >= 32.1 && _ZaAnimaciju._lastPosition.x <= 58f && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("DesniSrednji3");
            }
            //DesniSkroz1
            if (_ZaAnimaciju._lastPosition.x >= 58.1 && _ZaAnimaciju._lastPosition.x <= 200f && _ZaAnimaciju._lastPosition.y >= -20f && _ZaAnimaciju._lastPosition.y <= 21f)
            {
                anim.SetTrigger("DesniSkroz1");
            }
            //DesniSkroz2
            if (_ZaAnimaciju._lastPosition.x >= 58.1 && _ZaAnimaciju._lastPosition.x <= 200f && _ZaAnimaciju._lastPosition.y >= 21.1 && _ZaAnimaciju._lastPosition.y <= 37f)
            {
                anim.SetTrigger("DesniSkroz2");
            }
            //DesniSkroz3
            if (_ZaAnimaciju._lastPosition.x >= 58.1 && _ZaAnimaciju._lastPosition.x <= 200f && _ZaAnimaciju._lastPosition.y >= 37.1 && _ZaAnimaciju._lastPosition.y <= 58f)
            {
                anim.SetTrigger("DesniSkroz3");
            }
            //DesniSkroz4
            if (_ZaAnimaciju._lastPosition.x >= 45.1 && _ZaAnimaciju._lastPosition.x <= 200f && _ZaAnimaciju._lastPosition.y >= 58.1 && _ZaAnimaciju._lastPosition.y <= 200f)
            {
                // DesniSkroz4 starts at x = 45.1 and covers the whole top-right corner up to 200.
                anim.SetTrigger("DesniSkroz4");
            }

            if(_ZaAnimaciju.ballDestroyed)
            {
                // A position in a 0.1-wide gap, such as x = -57.95, or one outside the grid
                // matches no region, so no trigger is set, but the splash still spawns.
                StartCoroutine(Splash());
            }

            // Clearing the flag handles each destruction once. If it stayed set, the trigger and a
            // new splash coroutine would repeat on every frame.
            _ZaAnimaciju.ballDestroyed = false;
        }

    }

    /// <summary>
    /// Started once for each handled destruction, so several splashes can be waiting at the same
    /// time.
    /// </summary>
    IEnumerator Splash()
    {
        // _lastPosition is read before the wait, so a ball destroyed within sec doesn't move
        // this splash.
        Vector3 pozicija = _ZaAnimaciju._lastPosition;
        yield return new WaitForSeconds(sec);
        // The splash takes this object's rotation, not the ball's.
        Instantiate(splashReference, pozicija, transform.rotation);
    }
}
