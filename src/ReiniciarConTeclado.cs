/*
 * Reloads the current scene by name on any frame where the space key is held.
 */
using UnityEngine;
using System;


[System.Serializable]
public class ReiniciarConTeclado : MonoBehaviour
{
	void Start ()
	{	
	}
	
	void Update ()
	{


		if(Input.GetKey("space")){
			reiniciar ();
		}

		

	}

	void reiniciar(){
		Application.LoadLevel(Application.loadedLevelName);
	}
}
