using UnityEngine;

/// <summary>
/// Holds the last destroyed ball's pose and a destroyed flag, which clickToDestroy1 writes and
/// SplashScript1 reads.
/// </summary>
public class ZaAnimaciju1 : MonoBehaviour {

    //Values to keep track of object to collide with wall
    public Vector3 _lastPosition;
    public Quaternion _lastRotation;
    public bool ballDestroyed;


    // Use this for initialization
    void Start ()
    {
	  
	}
	
	// Update is called once per frame
	void Update ()
    {	 
	}
}
