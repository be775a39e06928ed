/*
 * On start, sets shake to 2 on the ScreenShake of the object tagged screenshake, starting the
 * camera jitter. It then plays its own AudioSource at a random pitch between 0.8 and 1.8.
 */
using UnityEngine;
using System;

[System.Serializable]
public class doShake : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		ScreenShake();
		GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f,1.8f);
		GetComponent<AudioSource>().Play ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ScreenShake(){
		// An object tagged screenshake must exist and carry ScreenShake, or this throws.
		ScreenShake script = GameObject.FindWithTag("screenshake").GetComponent("ScreenShake") as ScreenShake;	
		script.shake = 2;
	}

}
