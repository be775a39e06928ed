/*
 * MostrarAlProtagonista shows the bomb, the protagonist and its shadow and hides traza. An
 * unassigned or destroyed reference tests false and is skipped.
 */
using UnityEngine;
using System;
[System.Serializable]
public class MostrarProtagonista : MonoBehaviour {

	public GameObject bomba;
	public GameObject protagonista;
	public GameObject sombra_del_protagonista;
	public GameObject traza;
	
	void MostrarAlProtagonista(){

		if(bomba)
			bomba.SetActive(true);
		if(protagonista)
			protagonista.SetActive(true);
		if(sombra_del_protagonista)
			sombra_del_protagonista.SetActive(true);
		if(traza)
			traza.SetActive(false);
	}

}
