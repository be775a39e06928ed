/*
 * Destroys its own object when its eliminarConEvento method is invoked.
 */
using System;
using UnityEngine;

[Serializable]
public class d : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void eliminarConEvento()
    {
        Destroy(gameObject);
    }
}
