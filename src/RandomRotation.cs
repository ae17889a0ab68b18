/*
 * Gives the Rigidbody one random spin at start, of at most tumble radians per second.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour
{

    public float tumble;

    void Start()
    {
        GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * tumble;
    }

}
