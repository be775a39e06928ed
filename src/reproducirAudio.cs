/*
 * Starts this object's AudioSource 18 seconds into its clip.
 */
using System;
using UnityEngine;
[System.Serializable]
public class reproducirAudio : MonoBehaviour
{
    public int tiempo;
    public virtual void Start()
    {
        // The start time is set before Play so playback begins at that offset.
        this.GetComponent<AudioSource>().time = 18f;
        this.GetComponent<AudioSource>().Play();
    }

    public virtual void Update()
    {
    }
}
