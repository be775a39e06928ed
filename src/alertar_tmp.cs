/*
 * Writes one fixed debug message when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class alertar_tmp : MonoBehaviour
{
    public virtual void Start()
    {
        Debug.Log("eahc");
    }

    public virtual void Update()
    {
    }
}
