/*
 * Logs the world position under the first touch each frame, for checking where taps land.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchControllerTaps : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            var touchPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Debug.Log(touchPosition);
        }
    }
}
