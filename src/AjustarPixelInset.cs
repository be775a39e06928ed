/*
 * Sizes the attached GUITexture once at start as a square with both sides 0.2 × screen width; an
 * 800 px wide screen gives 160 × 160.
 */
using UnityEngine;

[System.Serializable]
public class AjustarPixelInset : MonoBehaviour
{
	void Start ()
	{
	    var textura = GetComponent<GUITexture>();
		// pixelInset is a struct copy, so the change must be written back through the property
		// before it takes effect.
		var inset = textura.pixelInset;
		inset.width =  0.2f * Screen.width;
		inset.height = 0.2f * Screen.width;
		textura.pixelInset = inset;
	}
	
	void Update ()
	{
	
	}
}
