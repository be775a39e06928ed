/*
 * Handles a caught item: it tells the object tagged "score" to increase, removes this item, and
 * leaves a particle effect and a score hint where it was.
 */
using System;
using UnityEngine;

[Serializable]
public class capturable : MonoBehaviour
{
    public GameObject efectoParticula;
    public GameObject scoreHintPrefab;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void onCapturar()
    {
        var messageHandler = GameObject.FindWithTag("score");
        messageHandler.SendMessage("aumentar");
        // Destroy takes effect at the end of the frame, so the spawns below can still read this
        // transform.
        Destroy(gameObject);

        Instantiate(efectoParticula, transform.position, transform.rotation);
        Instantiate(scoreHintPrefab, transform.position, transform.rotation);
    }
}
