/*
 * Logs a fixed debug message when an OnTouchBegan message reaches this object.
 */
using System;
using UnityEngine;

[Serializable]
public class otroTest : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTouchBegan()
    {
        Debug.Log("HELLO FROM TEST BUTTON!");
    }
}
