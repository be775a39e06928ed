/*
 * Makes this object a ground shadow of objeto. It tracks objeto's x position and shrinks as the
 * height gap grows. It destroys itself once the target is gone.
 */
using System;
using UnityEngine;
[System.Serializable]
public class seguirComoSombra : MonoBehaviour
{
    public GameObject objeto;
    private float altura;
    public float delta_y;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (objeto)
        {
            // Only x follows the target, so the shadow stays on its own ground line.
            Vector3 posicion = this.transform.localPosition;
            posicion.x = objeto.transform.localPosition.x;
            this.transform.localPosition = posicion;
            altura = objeto.transform.localPosition.y - this.transform.localPosition.y - delta_y;
            // For example, with delta_y 0, a height gap of 0 gives scale 2 and a gap of 4 gives 1.
            // From a gap of 7.2 upward the clamp holds the scale at 0.2.
            float escala = -0.25f * altura + 2;
            Vector3 escalaLocal = this.transform.localScale;
            escalaLocal.x = Mathf.Max(escala, 0.2f);
            escalaLocal.y = Mathf.Max(escala, 0.2f);
            this.transform.localScale = escalaLocal;
        }
        else
        {
            // A missing target ends the shadow as well.
            UnityEngine.Object.DestroyObject(this.gameObject);
        }
    }
}
