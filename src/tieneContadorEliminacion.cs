/*
 * Deactivates this object after more than 10 seconds. reiniciarContador restarts the countdown and
 * the paraguasNormal animation.
 */
using System;
using UnityEngine;
[System.Serializable]
public class tieneContadorEliminacion : MonoBehaviour
{
    public float contador;
    public Animator anim;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // contador accumulates real seconds, so it does not depend on frame rate.
        this.contador += Time.deltaTime;
        if (this.contador > 10)
        {
            this.contador = 0;
            // The counter is reset before deactivating, so the next activation starts a full 10
            // seconds.
            this.gameObject.active = false;
        }
    }

    public virtual void reiniciarContador()
    {
        this.anim = this.GetComponent<Animator>();
        this.anim.Play("paraguasNormal");
        this.contador = 0;
    }
}
