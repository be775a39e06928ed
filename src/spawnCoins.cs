/*
 * Counts frames and instantiates a coin at a random position each time the count passes
 * timeToSpawn.
 */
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
            // Subtracting keeps the remainder. With timeToSpawn 60 the counter goes from 61 to 1,
            // so coins appear every 60 frames.
            this.counter -= this.timeToSpawn;
            this.spawn();
        }
    }

    public virtual void spawn()
    {
        GameObject moneda = UnityEngine.Object.Instantiate(prefab);
        Vector3 posicion = moneda.transform.position;
        // The integer overload excludes the maximum, so x runs from -11 to 10 and y from -2 to 4.
        posicion.x = UnityEngine.Random.RandomRange(-11, 11);
        posicion.y = UnityEngine.Random.RandomRange(-2, 5);
        moneda.transform.position = posicion;
    }
}
