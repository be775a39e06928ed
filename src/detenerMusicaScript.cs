/*
 * Stops the AudioSource on this same object when DetenerMusicasCompletamente is received, and the
 * cast expects one to be there.
 */
using System;
using UnityEngine;

[Serializable]
public class detenerMusicaScript : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void DetenerMusicasCompletamente()
    {
        ((AudioSource)gameObject.GetComponent(typeof(AudioSource))).Stop();
    }
}
