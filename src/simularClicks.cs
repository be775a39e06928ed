using System;
using UnityEngine;
[System.Serializable]
public class simularClicks : MonoBehaviour
{
    private SaltarConClick script;
    public virtual void Start()
    {
        this.script = this.GetComponent("SaltarConClick") as SaltarConClick;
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
                    this.script.OnMouseDown();
                }
            }
        }
    }
}
