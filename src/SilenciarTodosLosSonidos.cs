/*
 * A component whose Start and Update bodies are empty and which holds no state.
 */
using UnityEngine;

[System.Serializable]
public class SilenciarTodosLosSonidos : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

}
