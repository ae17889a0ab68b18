/*
 * Slides this object once, from its own fixed start point to the Inspector target, in the same way
 * as PlanePosition.
 */
using UnityEngine;

public class PlanePosition1 : MonoBehaviour {

    private Vector3 targetPos;
    public Vector3 target;

        private Vector3 startPosition = new Vector3(145f, 24f, -135f);

        private float timer = 0;
        public float speed;

	// Use this for initialization
	void Start () {

            targetPos = target;

        }
	
	// Update is called once per frame
	void Update () {
            // With speed 2, timer reaches 1 after about 0.5 seconds. Lerp clamps the overshoot, so
            // the object ends exactly on targetPos.
            if (timer < 1)
            {
                timer += Time.deltaTime * speed;
                transform.position = Vector3.Lerp(startPosition, targetPos, timer);


            }
        }
}
