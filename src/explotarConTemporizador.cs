/*
 * Counts frames, so the delay depends on frame rate. Once more than timeOut have passed, it
 * removes this object and spawns gameObjectToCreate half a unit below it.
 */
using System;
using UnityEngine;

[Serializable]
public class explotarConTemporizador : MonoBehaviour
{
    public int contador;
    public int timeOut;
    public GameObject gameObjectToCreate;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        contador++;
        if (contador > timeOut)
        {
            // Destruction takes effect at the end of the frame, so spawn can still read this
            // transform's position.
            Destroy(gameObject);
            spawn();
        }
    }

    public virtual void spawn()
    {
        var obj = GameObject.Instantiate<GameObject>(gameObjectToCreate);
        obj.transform.position = transform.position;
        var position = obj.transform.position;
        position.y = position.y - 0.5f;
        obj.transform.position = position;
    }
}
