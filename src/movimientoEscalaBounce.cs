/*
 * Stretches the object horizontally every frame. The x scale is set to 1 plus counter, and counter
 * grows by 0.1 each frame, so the eleventh frame sets it to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class movimientoEscalaBounce : MonoBehaviour
{
    public float initialScaleX;
    public float initialScaleY;
    public float counter;

    public virtual void Start()
    {
        initialScaleX = transform.localScale.x;
    }

    public virtual void Update()
    {
        var scale = transform.localScale;
        scale.x = 1 + counter;
        transform.localScale = scale;
        counter += 1f / 10f;
    }
}
