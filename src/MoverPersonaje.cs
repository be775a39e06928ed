/*
 * An on-screen button for playerMoveActions. On press it starts movement to the right or left,
 * depending on direccionDerecha, and grows itself. On release it ends that movement and shrinks.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MoverPersonaje : MonoBehaviour {

	public GameObject player;
	public bool direccionDerecha;

	private playerMoveActions script;
	// Use this for initialization


	void Start ()
	{
		script = player.GetComponent("playerMoveActions") as playerMoveActions;		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	void __disabled__OnMouseDown(){
		
		if( direccionDerecha )
			script.startRight();
		else
			script.startLeft(); 
		// Adds a tenth of the current x scale to x and 0.1 to y, so a scale of (1, 1) becomes
		// (1.1, 1.1).
		transform.localScale = transform.localScale + new Vector3(transform.localScale.x/10f,0.1f,0f);
	}



	void __disabled__OnMouseUp(){		
		if( direccionDerecha )
			script.endRight();
		else
			script.endLeft();
		// Subtracts by the same rule, using the current grown x.
		transform.localScale = transform.localScale - new Vector3(transform.localScale.x/10f,0.1f,0f);
	}


	void colisiona_con(System.Object raycast){
		
	}
}
