/*
 * Counts frames and instantiates mensajeFinObject on the frame where contador reaches
 * limite_de_tiempo, which is 60 by default.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MostrarMensajeFin : MonoBehaviour {

	public GameObject mensajeFinObject;
	public int contador;
	public int limite_de_tiempo = 60;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		contador++;
		// An equality test rather than >= keeps later frames from creating more messages.
		if(contador == limite_de_tiempo)
			crearMensajeFin();
	}


	void crearMensajeFin(){
		Instantiate (mensajeFinObject);
	}
}
