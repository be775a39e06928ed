/*
 * Removes its own object when its eliminarHook method is invoked by a call or message.
 */
using System;
using UnityEngine;

[Serializable]
public class eliminarConHook : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void eliminarHook()
    {
        Destroy(gameObject);
    }
}
