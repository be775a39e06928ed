/*
 * A component whose Start and Update bodies are empty and which holds no state.
 */
using UnityEngine;

[System.Serializable] public class increase : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
