/*
 * Each frame, moves the object a fifth of the way toward its starting x and y offset by device
 * tilt, which eases it into place.
 */
using System;
using UnityEngine;

[Serializable]
public class moverConAcelerometro : MonoBehaviour
{
    public Vector3 pos;
    public float intensidad;

    public virtual void Start()
    {
        pos = transform.position;
    }

    public virtual void Update()
    {
        // With intensidad 5 and acceleration.x 0.5, the offset is 0.5, so from the start x the
        // first frame moves 0.1 toward negative x.
        var accelerationX = Input.acceleration.x / 5f * intensidad;
        var accelerationY = Input.acceleration.y / 5f * intensidad;

        var position = transform.position;
        position.x = position.x + (pos.x - accelerationX - position.x) / 5;
        position.y = position.y + (pos.y - accelerationY - position.y) / 5;
        transform.position = position;
    }
}
