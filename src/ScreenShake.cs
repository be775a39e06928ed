/*
 * While shake is positive, jitters the camera vertically around its starting local position and
 * drains shake by decreaseFactor per second. When shake runs out, the camera snaps back. doShake
 * starts a shake by setting shake.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ScreenShake : MonoBehaviour {

	public Camera mycamera;
	public float shake ;
	public float di ;
	public float df = 0.1f;
	public float decreaseFactor = 10;
	
	public Vector3 initialPosition;

	
	// Use this for initialization
	void Start () {
		initialPosition = mycamera.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {



		if(shake>0){
			float x = UnityEngine.Random.Range(di,df);
			float y = UnityEngine.Random.Range(di,df);
			float z = UnityEngine.Random.Range(di,df);
			
			// Only the y offset is applied to the camera.
			var pos = mycamera.transform.localPosition;
			pos.y = initialPosition.y + y;
			mycamera.transform.localPosition = pos;
			
			// With shake 2 and decreaseFactor 10, the jitter lasts 0.2 s.
			shake -= Time.deltaTime * decreaseFactor;
		}else{
			// Clears any negative remainder and holds the camera at its start position while idle.
			shake = 0;
			mycamera.transform.localPosition = initialPosition;
		}
	}
}
