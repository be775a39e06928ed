using System;
using UnityEngine;
[System.Serializable]
public class reiniciarConClick : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Ray ray;
        int i = 0;
        Touch[] touches = UnityEngine.Input.touches;
        for (int count = touches.Length; i < count; i++)
        {
            ray = UnityEngine.Camera.main.ScreenPointToRay(touches[i].position);
            if (Physics.Raycast(ray))
            {
                if (touches[i].phase == TouchPhase.Began)
                {
                    this.OnMouseDown();
                }
            }
        }
    }

    public virtual void OnMouseDown()
    {
        this.reiniciar();
    }

    public virtual void reiniciar()
    {
        Application.LoadLevel(Application.loadedLevelName);
    }
}
