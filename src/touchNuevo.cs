/*
 * Each frame, counts the fingers still touching the screen.
 */
using System;
using UnityEngine;
[System.Serializable]
public class touchNuevo : MonoBehaviour
{
    public virtual void Update()
    {
        int dedosPulsados = 0;
        foreach (Touch touch in UnityEngine.Input.touches)
        {
            // Ended and Canceled touches have left the screen, so only the other phases are
            // counted.
            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
            {
                dedosPulsados += 1;
            }
        }
    }
}
