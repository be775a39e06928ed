/*
 * When its button is pressed, loads the scene at build index 2.
 */
using System;
using UnityEngine;

[Serializable]
public class closeAppOnTouch : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnButtonDown()
    {
        Application.LoadLevel(2);
    }
}
