/*
 * EliminarConExplosion swaps this object for a new instance of gameObjectToCreate, placed half a
 * unit below this object's position.
 */
using UnityEngine;
using System;

[System.Serializable]
public class b : MonoBehaviour {

	public GameObject gameObjectToCreate;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	void EliminarConExplosion(){
		// Destroy takes effect at the end of the frame, so this transform can still be read on the
		// lines below.
		Destroy (gameObject);
		GameObject x = Instantiate (gameObjectToCreate);
		x.transform.position = transform.position;

		var pos = x.transform.position;
		pos.y = pos.y - 0.5f;
		x.transform.position = pos;
	}
}
