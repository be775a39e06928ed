/*
 * EliminarSoloBomba destroys the first active scene object named bombaExplota, wherever it is, and
 * leaves this object in place.
 */
using UnityEngine;
using System;


[System.Serializable]
public class c : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void EliminarSoloBomba(){
		GameObject bombaExplota = GameObject.Find("bombaExplota");
		Destroy (bombaExplota);
	}
}
