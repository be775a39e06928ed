/*
 * Keeps this particle system's renderer on the "FrontGUI" sorting layer by setting it at start and
 * again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class enviarAlFrente : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "FrontGUI";
    }

    public virtual void Update()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "FrontGUI";
    }
}
