/*
 * Turns touches into clicks for the SaltarConClick component on the same object. Each touch that
 * begins on a ray hitting a 3D collider calls that component's OnMouseDown.
 */
using System;
using UnityEngine;
[System.Serializable]
public class simularClicks : MonoBehaviour
{
    private SaltarConClick script;
    public virtual void Start()
    {
        // The lookup is by type name, and the as cast yields null if no such component is
        // attached.
        this.script = this.GetComponent("SaltarConClick") as SaltarConClick;
    }

    public virtual void Update()
    {
        foreach (Touch touch in UnityEngine.Input.touches)
        {
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touch.position);
            // Any 3D collider hit by the ray qualifies.
            if (Physics.Raycast(ray))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    this.script.OnMouseDown();
                }
            }
        }
    }
}
