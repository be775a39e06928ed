/*
 * Destroys its object once more than 10 seconds of frame time have built up, and reiniciarContador
 * restarts that wait from zero.
 */
using System;
using UnityEngine;

[Serializable]
public class eliminarConTiempo : MonoBehaviour
{
    public float contador;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        contador += Time.deltaTime;
        if (contador > 10)
        {
            contador = 0;
            Destroy(gameObject);
        }
    }

    public virtual void reiniciarContador()
    {
        contador = 0;
    }
}
