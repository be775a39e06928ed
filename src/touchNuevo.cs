using System;
using UnityEngine;
[System.Serializable]
public class touchNuevo : MonoBehaviour
{
    public virtual void Update()
    {
        int dedosPulsados = 0;
        int i = 0;
        Touch[] touches = UnityEngine.Input.touches;
        for (int count = touches.Length; i < count; i++)
        {
            if (touches[i].phase != TouchPhase.Ended && touches[i].phase != TouchPhase.Canceled)
            {
                dedosPulsados += 1;
            }
        }
    }
}
