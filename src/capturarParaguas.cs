/*
 * On capture, it activates the umbrella object, restarts its expiry countdown by message so it
 * lasts another full period, and plays a sound here.
 */
using System;
using UnityEngine;

[Serializable]
public class capturarParaguas : MonoBehaviour
{
    public GameObject paraguasIntegrado;
    public AudioClip unAudio;

    public virtual void onCapturaParaguas()
    {
        paraguasIntegrado.SetActive(true);
        paraguasIntegrado.SendMessage("reiniciarContador");
        AudioSource.PlayClipAtPoint(unAudio, transform.position);
    }
}
