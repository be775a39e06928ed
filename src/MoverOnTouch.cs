/*
 * In Start, looks up the MoverPersonaje component on this same object and stores it in script.
 */
using UnityEngine;

[System.Serializable]
public class MoverOnTouch : MonoBehaviour
{

	private MoverPersonaje script;
	// Use this for initialization
	void Start ()
	{
		script = GetComponent("MoverPersonaje") as MoverPersonaje;
	}
	
	// Update is called once per frame
	void Update ()
	{
		


	}

	

}
