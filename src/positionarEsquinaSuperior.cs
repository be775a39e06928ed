/*
 * Pins the object every frame to the world point at the top-left corner of the main camera's
 * viewport.
 */
using System;
using UnityEngine;

[Serializable]
public class positionarEsquinaSuperior : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 0));
    }
}
