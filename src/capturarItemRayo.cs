/*
 * Switches on the assigned effect object when onCapturaItemRayo is received.
 */
using System;
using UnityEngine;

[Serializable]
public class capturarItemRayo : MonoBehaviour
{
    public GameObject efectoRayo;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void onCapturaItemRayo()
    {
        efectoRayo.SetActive(true);
    }
}
