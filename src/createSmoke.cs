/*
 * On start, creates one instance of objectToCreate at this object's position, with no parent.
 */
using UnityEngine;
using System;


[System.Serializable]
public class createSmoke: MonoBehaviour {

	public GameObject objectToCreate;
	// Use this for initialization
	void Start () {
		GameObject x = Instantiate (objectToCreate);
		x.transform.position = transform.position;
	}
	
	// Update is called once per frame
	void Update () {

	}

}
