/*
 * Loads the scene named game when this object's collider is clicked or tapped.
 */
using UnityEngine;

[System.Serializable]
public class IniciarConTap : MonoBehaviour
{
	void Start ()
	{	
	}
	
	void Update ()
	{
	}

	void OnMouseDown(){
		Application.LoadLevel("game");
	}
}
