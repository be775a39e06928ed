/*
 * Holds references to a left button object and a right button object. Start and Update have empty
 * bodies.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TouchEventController : MonoBehaviour {

	public GameObject buttonLeft;
	public GameObject buttonRight;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
