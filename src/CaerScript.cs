/*
 * Moves a falling object down each physics step while scaling a shadow that stays at a fixed
 * ground height. After falling 32 units it destroys itself and the shadow and leaves newObject in
 * its place under the contenedor object.
 */
using UnityEngine;
using System;
[System.Serializable]
public class CaerScript : MonoBehaviour
{
	public float speed = 0.1f;
	public bool enMovimiento = true;
	public GameObject newObject;
	public GameObject sombraObject;
	private GameObject sombra;
	public GameObject parent;

	public float distancia_desde_punto_inicial;
	public float distancia_para_producir_impacto;
	private float posicion_vertical_inicial;
	
	// Use this for initialization
	void Start ()
	{
		distancia_desde_punto_inicial = 0;
		// Start overrides any inspector value with 32.
		distancia_para_producir_impacto = 32f;
		// An object tagged contenedor must exist, because crearSombra and spawn read
		// parent.transform.
		parent = GameObject.FindWithTag ("contenedor");
		posicion_vertical_inicial = GetComponent<Rigidbody2D>().transform.position.y;
		crearSombra ();
	}
	
	void FixedUpdate ()
	{

		if (enMovimiento) {
			// The object moves by exactly speed units (0.1 by default) per fixed step.
			var posicion = GetComponent<Rigidbody2D>().transform.position;
			posicion.y = posicion.y - speed;
			GetComponent<Rigidbody2D>().transform.position = posicion;
			// The shadow grows as the object descends: y = 10 gives 1.5 and y = 0 gives 1. At y ≤
			// -19.8 the value is clamped to 0.01 so it never reaches zero or goes negative.
			float factor_de_escala = 1 + (this.gameObject.transform.position.y / 20f);
			factor_de_escala = Mathf.Max(0.01f, factor_de_escala);
			var escala = sombra.transform.localScale;
			escala.x = factor_de_escala;
			escala.y = factor_de_escala;
			sombra.transform.localScale = escala;

		}

		// This runs outside the movement branch, so the distance is still measured after
		// enMovimiento is cleared.
		distancia_desde_punto_inicial = posicion_vertical_inicial - GetComponent<Rigidbody2D>().transform.position.y; 

		// Starting at y = 28, the impact fires once y drops below -4, which takes just over 320
		// steps at speed 0.1. It fires once only: Destroy waits until the end of the frame, and a
		// frame may run more physics steps.
		if( enMovimiento && distancia_desde_punto_inicial > distancia_para_producir_impacto ){
			enMovimiento = false;
			Destroy (sombra);
			Destroy (gameObject);
			/* destruyo este objeto y dejo el otro */
			spawn ();
		}

		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
	}

	/// <summary>
	/// The new object takes this object's last position, since Destroy waits until the end of the
	/// frame.
	/// </summary>
	void spawn(){
		/* si le damos un parent, el objeto hereda la rotacion de su padre */
		GameObject x = Instantiate (newObject);
		x.transform.position = transform.position;
		x.transform.parent = parent.transform;
	}

	void crearSombra(){
		sombra = Instantiate (sombraObject);
		sombra.transform.position = transform.position;
		var pos = sombra.transform.position;
		// The shadow's x follows the object only at creation, and its y is pinned to a fixed
		// height.
		pos.y = -4.204101f;
		sombra.transform.position = pos;

		sombra.transform.parent = parent.transform;
	}
}
