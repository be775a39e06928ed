using System;
using UnityEngine;
[System.Serializable]
public class vueloDeParaguasRoto : MonoBehaviour
{
    public float vy;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        vy -= 0.025f;
        Vector3 localPositionTmp;
        localPositionTmp = this.transform.localPosition;
        localPositionTmp.y = this.transform.localPosition.y + vy;
        this.transform.localPosition = localPositionTmp;
        float nuevaX;
        nuevaX = this.transform.localPosition.x + 0.2f;
        localPositionTmp = this.transform.localPosition;
        localPositionTmp.x = nuevaX;
        this.transform.localPosition = localPositionTmp;
        float nuevaZ;
        nuevaZ = this.transform.localRotation.z + 0.1f;
        Quaternion quaternionTmp;
        quaternionTmp = this.transform.localRotation;
        quaternionTmp.z = nuevaZ;
        this.transform.localRotation = quaternionTmp;
        if (this.transform.localPosition.y < -8)
        {
            UnityEngine.Object.DestroyObject(this.gameObject);
        }
    }
}
