/*
 * A component whose Start and Update bodies are empty and which holds no state.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MoverProtagonistaEnX : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
