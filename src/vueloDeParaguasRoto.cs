/*
 * Animates a falling broken umbrella. It drifts right, falls faster each frame and spins, and it
 * is destroyed once below y -8.
 */
using System;
using UnityEngine;
[System.Serializable]
public class vueloDeParaguasRoto : MonoBehaviour
{
    public float vy;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Gravity applied per frame: starting from vy 0, after 10 frames vy is -0.25, so the fall
        // speeds up.
        vy -= 0.025f;
        Vector3 posicion = this.transform.localPosition;
        posicion.y = posicion.y + vy;
        posicion.x = posicion.x + 0.2f;
        this.transform.localPosition = posicion;
        Quaternion rotacion = this.transform.localRotation;
        // The quaternion's z component is changed directly by 0.1 each frame.
        rotacion.z = rotacion.z + 0.1f;
        this.transform.localRotation = rotacion;
        // Destroying the object below y -8 removes it once it has fallen that far.
        if (this.transform.localPosition.y < -8)
        {
            UnityEngine.Object.DestroyObject(this.gameObject);
        }
    }
}
