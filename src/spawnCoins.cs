using System;
using UnityEngine;
[System.Serializable]
public class spawnCoins : MonoBehaviour
{
    public GameObject prefab;
    public int counter;
    public int timeToSpawn;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.counter += 1;
        if (this.counter > this.timeToSpawn)
        {
            this.counter -= this.timeToSpawn;
            this.spawn();
        }
    }

    public virtual void spawn()
    {
        GameObject gO = UnityEngine.Object.Instantiate(prefab);
        int ang = UnityEngine.Random.RandomRange(-11, 11);
        Vector3 positionTmp;
        positionTmp = gO.transform.position;
        positionTmp.x = ang;
        gO.transform.position = positionTmp;
        int altura = UnityEngine.Random.RandomRange(-2, 5);
        positionTmp = gO.transform.position;
        positionTmp.y = altura;
        gO.transform.position = positionTmp;
    }
}
