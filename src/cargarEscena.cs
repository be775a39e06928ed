/*
 * Loads the scene named in nombreEscenaNueva when asked, but only while activa is set; otherwise
 * it only logs that the change was skipped.
 */
using System;
using UnityEngine;

[Serializable]
public class cargarEscena : MonoBehaviour
{
    public string nombreEscenaNueva;
    public bool activa;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void RealizarCambioDeEscena()
    {
        if (activa)
        {
            Application.LoadLevel(nombreEscenaNueva);
        }
        else
        {
            Debug.Log("Evitando cambiar de escena, el comportamiento no está habilitado.");
        }
    }
}
