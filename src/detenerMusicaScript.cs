/*
 * Stops the AudioSource on this same object when DetenerMusicasCompletamente is received, and it
 * expects one to be there.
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
        GetComponent<AudioSource>().Stop();
    }
}
