/*
 * Each frame, sets the main camera's viewport height from the screen's width-to-height
 * proportions, and widens the field of view on wider screens.
 */
using System;
using UnityEngine;

[Serializable]
public class adaptarCamara : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var widthRatio = Screen.width / 100f;
        var heightRatio = Screen.height / 1280f;

        Camera.main.rect = new Rect(0, 0, 1, widthRatio / heightRatio);

        if (widthRatio > 7.38f)
        {
            Camera.main.fieldOfView = 65;
        }
    }
}
