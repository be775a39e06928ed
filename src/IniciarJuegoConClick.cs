/*
 * Loads escenaACargar on a primary mouse button press. Presses during the first 30 frames after
 * the scene starts are ignored.
 */
using UnityEngine;
using System;

[System.Serializable]
public class IniciarJuegoConClick : MonoBehaviour {

	public String escenaACargar;

	public int contador;


	
	// Use this for initialization
	void Start () {
		contador = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// contador counts frames, not seconds.
		contador++;
		if(contador > 30 && Input.GetMouseButtonDown(0)){
			Application.LoadLevel(escenaACargar);
		}
	}
}
