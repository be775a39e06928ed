/*
 * Receives OnDPadMove messages but ignores them, and its Start and Update hooks are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class controlador : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnDPadMove(object data)
    {
    }
}
