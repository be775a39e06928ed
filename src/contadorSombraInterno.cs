/*
 * Destroys its object once its x scale has matched the previous physics step's more than 50 times
 * in total, since contador is never reset.
 */
using System;
using UnityEngine;

[Serializable]
public class contadorSombraInterno : MonoBehaviour
{
    public float escalaAnterior;
    public int contador;

    public virtual void Start()
    {
        contador = 0;
    }

    public virtual void FixedUpdate()
    {
        if (escalaAnterior == transform.localScale.x)
        {
            contador++;
            if (contador > 50)
            {
                Debug.Log("Tengo que eliminar!");
                DestroyObject(gameObject);
            }
        }

        escalaAnterior = transform.localScale.x;
    }
}
