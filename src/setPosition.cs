/*
 * Pins this object to a fixed viewport point of the main camera every frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class setPosition : MonoBehaviour
{
    public float dx;
    public float dy;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // dx and dy are viewport fractions, so 0.5 and 0.5 is the screen centre. The z of 10
        // places the point 10 units in front of the camera.
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(dx, dy, 10));
    }
}
