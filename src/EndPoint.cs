/*
 * Tracks whether a collider tagged Enemigo or nobstaculo overlaps this trigger. SpawnOneObject
 * reads colisiona so that nothing is dropped onto an occupied spot.
 */
using UnityEngine;

[System.Serializable]
public class EndPoint : MonoBehaviour {

	// Use this for initialization
	public bool colisiona;
	void Start () {
		colisiona = false;
	}
	
    void FixedUpdate()
    {
        colisiona = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (es_objeto_que_ocupa_lugar(other))
            colisiona = true;
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if(es_objeto_que_ocupa_lugar(other))
            colisiona = true;
    }

    /// <summary>
    /// Any collider that leaves clears the flag, whatever its tag. If a tagged collider is still
    /// inside, OnTriggerStay2D sets the flag again on the next physics step.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        colisiona = false;
    }

    bool es_objeto_que_ocupa_lugar(Collider2D other)
    {
        if (other.gameObject.CompareTag("Enemigo") || other.gameObject.CompareTag("nobstaculo"))
            return true;
        else
            return false;
    }
}
