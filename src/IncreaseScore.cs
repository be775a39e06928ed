/*
 * A component whose Start and Update bodies are empty, with no fields or state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class IncreaseScore : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}	

}
