/*
 * Clears every entry of pulsados at the start of each frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class touchController : MonoBehaviour
{
    public GameObject[] buttons;
    public bool[] pulsados;
    public virtual void Start()
    {
    }

    public virtual void desmarcarTodos()
    {
        // An empty pulsados array makes this loop do nothing.
        for (int i = 0; (i < pulsados.Length); i++)
        {
            this.pulsados[i] = false;
        }
    }

    public virtual void Update()
    {
        this.desmarcarTodos();
    }
}
