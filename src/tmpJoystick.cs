/*
 * Logs the tapCount of the Joystick component on this object every frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class tmpJoystick : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // The component is looked up by name on every frame.
        Joystick joystick = this.GetComponent("Joystick") as Joystick;
        Debug.Log(joystick.tapCount);
    }
}
