/*
 * Reloads the current scene when a touch begins on a ray that hits a 3D collider, or on a mouse
 * click over this object.
 */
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
        foreach (Touch touch in UnityEngine.Input.touches)
        {
            Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touch.position);
            // Any 3D collider hit by the ray counts, not only this object's.
            if (Physics.Raycast(ray))
            {
                if (touch.phase == TouchPhase.Began)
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
        // Reloading by the loaded level's name restarts the scene from its initial state.
        Application.LoadLevel(Application.loadedLevelName);
    }
}
