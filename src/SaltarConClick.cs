/*
 * Clicking or tapping this object's collider makes the player jump, through its playerMoveActions,
 * only when canJump allows it. This covers the double jump too.
 */
using UnityEngine;

[System.Serializable]
public class SaltarConClick : MonoBehaviour
{
	public GameObject player;
	public bool direccionDerecha;


	private playerMoveActions script;

	// Use this for initialization

	void Start ()
	{
		// If player has no playerMoveActions, script is null and a click throws.
		script = player.GetComponent("playerMoveActions") as playerMoveActions;	


	}
	
	void Update ()
	{
	}

	public void OnMouseDown(){
		if( script.canJump() )
			script.jump();
	}
}
