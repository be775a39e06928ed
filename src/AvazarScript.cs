/*
 * A component whose Start, Update and AvanzarHaciaSiguienteEscena methods have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class AvazarScript : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{	
	}

	void AvanzarHaciaSiguienteEscena(){

	}
}
