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
	    var x = GetComponent(typeof(GUITexture)) as GUITexture;
		// pixelInset is a struct copy, so each change must be written back through the property
		// before it takes effect.
		var inset = x.pixelInset;
		inset.width =  0.2f * Screen.width;
		x.pixelInset = inset;
		inset = x.pixelInset;
		inset.height = 0.2f * Screen.width;
		x.pixelInset = inset;
	}
	
	void Update ()
	{
	
	}
}
