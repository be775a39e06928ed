/*
 * Runs the start-of-round countdown in FixedUpdate. It advances contador by 2 per step until it
 * passes limiteTimeout, and each step sends the timer the count remaining in units of 60, "showOk"
 * at 1 or "showGo" at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class esperarInicioPorTiempo : MonoBehaviour
{
    public int contador;
    public int limiteTimeout;
    public AudioClip audioClipLoop;
    public GameObject timer;
    public GameObject spawner;

    public esperarInicioPorTiempo()
    {
        // This is the default countdown length in contador units, which at 2 per physics step
        // ends on step 501.
        limiteTimeout = 1000;
    }

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        if (contador <= limiteTimeout)
        {
            contador += 2;
            // Integer division: with limite 1000, contador 880 gives 120/60 = 2, 882 to 940 give
            // 1, and 942 to 1000 give 0.
            var cuentaRegresiva = (limiteTimeout - contador) / 60;
            if (cuentaRegresiva == 1)
            {
                timer.SendMessage("showOk");
            }
            else if (cuentaRegresiva == 0)
            {
                timer.SendMessage("showGo");
            }
            else
            {
                timer.SendMessage("showText", cuentaRegresiva.ToString());
            }

            if (contador > limiteTimeout)
            {
                comenzarASoltarObjetos();
                timer.SetActive(false);
                contador += 10;
            }
        }
    }

    public virtual void comenzarASoltarObjetos()
    {
        spawner.SetActive(true);
    }
}
