/*
 * Only logs a message when this object's collider is clicked.
 */
using UnityEngine;

public class RadiNista : MonoBehaviour {

    public void OnMouseDown()
    {
        Debug.Log("Radim nista!");
    }
}
