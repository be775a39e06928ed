using System;
using UnityEngine;
[System.Serializable]
public class saltar : MonoBehaviour
{
    public virtual void Start()
    {
        int randomNumber = UnityEngine.Random.Range(10, 15);
        Vector2 vectorTmp = this.GetComponent<Rigidbody2D>().velocity;
        vectorTmp.y = randomNumber;
        this.GetComponent<Rigidbody2D>().velocity = vectorTmp;
        randomNumber = UnityEngine.Random.Range(-3, 3);
        vectorTmp = this.GetComponent<Rigidbody2D>().velocity;
        vectorTmp.x = randomNumber;
        this.GetComponent<Rigidbody2D>().velocity = vectorTmp;
        this.GetComponent<Rigidbody2D>().angularVelocity = UnityEngine.Random.Range(40, 100);
    }

    public virtual void Update()
    {
    }
}
