/*
 * An empty component whose Start and Update hooks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class control_motion2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
