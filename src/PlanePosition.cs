/*
 * Slides this object once, from a fixed start point to the target set in the Inspector.
 */
using UnityEngine;

public class PlanePosition : MonoBehaviour {

    private Vector3 targetPos;
    public Vector3 target;

    private Vector3 startPosition = new Vector3(135f, 3.8f, 249.6921f);

    private float timer = 0;
    public float speed;

	// Use this for initialization
	void Start () {

        targetPos = target;



    }
	
	// Update is called once per frame
	void Update () {
        // With speed 0.5, timer grows by half of deltaTime, so the slide takes 2 seconds. Lerp
        // clamps t at 1, so the last frame lands on the target, and then the slide stops.
        if (timer < 1)
        {
            timer += Time.deltaTime * speed;
            transform.position = Vector3.Lerp(startPosition, targetPos, timer);


        }
    }
}
