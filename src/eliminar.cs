/*
 * Destroys its own object when Eliminar is called or sent as a message.
 */
using System;
using UnityEngine;

[Serializable]
public class eliminar : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Eliminar()
    {
        Destroy(gameObject);
    }
}
