/*
 * Shows on the UI Text of its object what other scripts send it: doSetText and showText put the
 * given string, showOk puts "Ok" and showGo puts "Go".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class mostrarTexto : MonoBehaviour
{
	void doSetText (string texto)
	{
		GetComponent<Text>().text = texto;
	}

	void showText (string texto)
	{
		doSetText(texto);
	}

	void showOk ()
	{
		doSetText("Ok");
	}

	void showGo ()
	{
		doSetText("Go");
	}
}
