/*
 * Holds a tapped ball's last position and rotation and a destroyed flag, all written by
 * clickToDestroy.
 */
using UnityEngine;

public class ZaAnimaciju : MonoBehaviour {
    public Vector3 _lastPosition;
    public Quaternion _lastRotation;
    public bool ballDestroyed;

	// Use this for initialization
	void Start ()
    {
        
	}
	

	void Update ()
    {
        
	}
}
