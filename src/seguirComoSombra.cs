using System;
using UnityEngine;
[System.Serializable]
public class seguirComoSombra : MonoBehaviour
{
    public GameObject objeto;
    private float x;
    public float delta_y;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (objeto)
        {
            float escala;
            float objetoX = objeto.transform.localPosition.x;
            Vector3 localPositionTmp;
            localPositionTmp = this.transform.localPosition;
            localPositionTmp.x = objetoX;
            this.transform.localPosition = localPositionTmp;
            x = objeto.transform.localPosition.y - this.transform.localPosition.y - delta_y;
            escala = -0.25f * x + 2;
            Vector3 scaleTmp;
            scaleTmp = this.transform.localScale;
            scaleTmp.x = Mathf.Max(escala, 0.2f);
            this.transform.localScale = scaleTmp;
            Vector3 scaleTmp2;
            scaleTmp2 = this.transform.localScale;
            scaleTmp2.y = Mathf.Max(escala, 0.2f);
            this.transform.localScale = scaleTmp2;
        }
        else
        {
            UnityEngine.Object.DestroyObject(this.gameObject);
        }
    }
}
