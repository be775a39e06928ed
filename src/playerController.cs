/*
 * Turns keys and the dpad_x/do_jump state, set by the public do* methods, into calls on
 * playerMoveActions on the same object. The pulsaTecla flags make start and end calls fire once
 * per press and release rather than every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class playerController : MonoBehaviour
{
	public KeyCode moveL;
	public KeyCode moveR;
	public KeyCode salta;
	public bool pulsaTeclaIzquierda;
	public bool pulsaTeclaDerecha;
	public int dpad_x;
	public bool do_jump;
	void Start ()
	{		
	}
	void Update ()
	{		
		playerMoveActions script = GetComponent("playerMoveActions") as playerMoveActions;

		/**
        * Izq.
        */
		if (!pulsaTeclaIzquierda)
			if (Input.GetKey (moveL) || dpad_x < 0) {
				pulsaTeclaIzquierda = true;
				script.startLeft ();
			}
		if (pulsaTeclaIzquierda)
			if (!Input.GetKey (moveL) && dpad_x >= 0) {				
				pulsaTeclaIzquierda = false;
				script.endLeft ();
			}

		/**
        * Der.
        */
		if (!pulsaTeclaDerecha)
			if (Input.GetKey (moveR) || dpad_x > 0) {				
				pulsaTeclaDerecha = true;
				script.startRight ();
			}
		if (pulsaTeclaDerecha)
			if (!Input.GetKey (moveR) && dpad_x <= 0) {
				pulsaTeclaDerecha = false;
				script.endRight ();
			}

		/**
        * Salta.
        */

		if (Input.GetKey (salta) || do_jump) {
			if (script.canJump ()) {
				do_jump = false;
				script.jump ();
			}
		}
	}

	public void doJump ()
	{
		if (!do_jump)
			do_jump = true;		
	}

	public void doNotJump ()
	{
		do_jump = false;
	}

	public void doNotMove ()
	{
		dpad_x = 0;
	}

	public void doMoveLeft ()
	{
		dpad_x = -1;
	}

	public void doMoveRight ()
	{
		dpad_x = 1;
	}
}
