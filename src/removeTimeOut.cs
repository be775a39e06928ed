/*
 * The constructor gives timeout a default of 3, and removeSprite destroys this whole object.
 */
using UnityEngine;

[System.Serializable]
public class removeTimeOut : MonoBehaviour {

	public float timeout;
	public removeTimeOut(){
		timeout = 3.0f;
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	}

	void removeSprite(){
		Destroy (gameObject);
	}
}
