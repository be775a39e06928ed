/*
 * Launches this object once, at start, with a random upward velocity, sideways drift and spin.
 */
using System;
using UnityEngine;
[System.Serializable]
public class saltar : MonoBehaviour
{
    public virtual void Start()
    {
        Vector2 velocidad = this.GetComponent<Rigidbody2D>().velocity;
        // The integer overloads exclude the maximum. Vertical speed is 10 to 14, horizontal speed
        // is -3 to 2, and spin is 40 to 99.
        velocidad.y = UnityEngine.Random.Range(10, 15);
        velocidad.x = UnityEngine.Random.Range(-3, 3);
        this.GetComponent<Rigidbody2D>().velocity = velocidad;
        this.GetComponent<Rigidbody2D>().angularVelocity = UnityEngine.Random.Range(40, 100);
    }

    public virtual void Update()
    {
    }
}
