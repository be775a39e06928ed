/*
 * An empty component whose Start and Update hooks have no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class fijarLayer : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
