/*
 * Drives the player's Rigidbody2D: fixed horizontal speed while a direction flag is set, damping
 * when neither is, and jumping with one extra jump in mid-air. Callers set the flags with the
 * start/end pairs and call canJump before jump. Ground contact comes from collisions with objects
 * tagged bordeEscenario, or from a y velocity of exactly zero. It is mirrored into the animator
 * bool toca_el_suelo, which canJump reads back. The animator also receives playerSpeed and
 * velocity_y every frame.
 */
using UnityEngine;
using System;


[System.Serializable]
public class playerMoveActions : MonoBehaviour {
	public float speed = 10f; /* velocidad */
	public float resistenciaMovimiento = 0.5f; /* cuando le sacamos la mano al controlador */	

	public bool flip = false;
	public Animator animator;
	
	public bool deteniendo;
	
	public int fuerza_altura_salto = 23;
	public AudioClip audioSalto;
	public bool bajando ;
	
	public int cantidadDeSaltosEnCurso;
	
	
	private bool en_movimiento_a_derecha = false;
	private bool en_movimiento_a_izquierda = false;
	
	public bool toca_el_suelo;
	// Use this for initialization
	void Start ()
	{
		animator = GetComponent ("Animator") as Animator;		
		cantidadDeSaltosEnCurso = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (en_movimiento_a_izquierda) {
			// Only the x velocity is replaced; y is kept so gravity and jumps carry on.
			var velocidad = GetComponent<Rigidbody2D>().velocity;
			velocidad.x = -speed;
			GetComponent<Rigidbody2D>().velocity = velocidad;			
			
			/* "PLAY" ANIMATOR */
			
			animator.SetFloat ("playerSpeed", 1);
			
			
		}
		
		// If both flags are set, this branch runs second, so right wins.
		if (en_movimiento_a_derecha) {
			var velocidad = GetComponent<Rigidbody2D>().velocity;
			velocidad.x = speed;
			GetComponent<Rigidbody2D>().velocity = velocidad;
			
			/* "PLAY" ANIMATOR */
			animator.SetFloat ("playerSpeed", 1);
		}
		
		if (!en_movimiento_a_izquierda && !en_movimiento_a_derecha)
			ReducirVelocidad ();
		
		
		// playerSpeed is set to 0 only at an x velocity of exactly zero, or inside
		// ReducirVelocidad.
		if (GetComponent<Rigidbody2D>().velocity.x == 0)
			animator.SetFloat ("playerSpeed", 0);
		
		animator.SetFloat ("velocity_y", GetComponent<Rigidbody2D>().velocity.y);
		
		/* por algun motivo en ciertas superficies el colision exit, no funciona correctamente */
		if (!toca_el_suelo)
			if (GetComponent<Rigidbody2D>().velocity.y == 0) {
				toca_el_suelo = true;
				animator.SetBool ("toca_el_suelo", true);
			}
		
		
		// bajando means falling faster than 0.5 units per second, and the second jump depends on
		// it.
		bajando = GetComponent<Rigidbody2D>().velocity.y < -0.5f;
		
	}
	
	
	public void jump ()
	{
		// Sets the y velocity outright to fuerza_altura_salto (23 by default), so an air jump
		// ignores the current fall speed.
		var velocidad = GetComponent<Rigidbody2D>().velocity;
		velocidad.y = fuerza_altura_salto;
		GetComponent<Rigidbody2D>().velocity = velocidad;
		
		toca_el_suelo = false;
		animator.SetBool ("toca_el_suelo", false);
		// The jump sound plays at the world origin.
		AudioSource.PlayClipAtPoint(audioSalto, Vector3.zero);
		
		// The count returns to 0 only when canJump sees the ground.
		cantidadDeSaltosEnCurso ++;
	}
	
	public bool canJump ()
	{
		
		bool ret;
		if (animator) {
			// The air jump needs a fall after exactly one jump. Jump, fall, jump gives a count of
			// 2, and calls return false until grounded. Walking off a ledge leaves the count at 0,
			// so no air jump is granted then.
			if (bajando && cantidadDeSaltosEnCurso == 1)
				ret = true;
			else if (animator.GetBool ("toca_el_suelo")) {
				// The reset happens inside canJump, so canJump must run before jump for a grounded
				// jump to count as the first.
				cantidadDeSaltosEnCurso = 0;
				ret = true;
			}
			else
				ret = false;
		} 
		else
			ret = false;
		return ret;
	}	
	
	public void startLeft ()
	{	
		en_movimiento_a_izquierda = true;
		// flip true means facing left, and Flip runs only when the facing changes.
		if (flip == false)
			Flip ();
	}

	public void endLeft ()
	{
		en_movimiento_a_izquierda = false;
	}

	public void startRight ()
	{
			
		en_movimiento_a_derecha = true;
		if (flip == true)
			Flip ();
	}

	public void endRight ()
	{
		en_movimiento_a_derecha = false;
	}

	public void MoveLeft ()
	{

	}

	public void MoveRight ()
	{

	}

	public void ReducirVelocidad ()
	{
		
		/* la condicion sera excluyente */
		if (
			!(	
				GetComponent<Rigidbody2D>().velocity.x < -0.1f ||
				GetComponent<Rigidbody2D>().velocity.x > 0.1f
			)
		)
			return;
		
		var velocidad = GetComponent<Rigidbody2D>().velocity;
		velocidad.x = velocidad.x * resistenciaMovimiento;
		GetComponent<Rigidbody2D>().velocity = velocidad;
		animator.SetFloat ("playerSpeed", 0);

		
	}





	public void Flip ()
	{
		flip = !flip;
		// Negating the x scale mirrors the sprite.
		transform.localScale = new Vector2(-transform.localScale.x,transform.localScale.y);
	}

	public void ComenzarADetener ()
	{

	}



	void OnCollisionEnter2D (Collision2D col)
	{
		// Only bordeEscenario contacts change the ground state.
		if( col.gameObject.CompareTag( "bordeEscenario" ) ){
			toca_el_suelo = true;
			animator.SetBool ("toca_el_suelo", true);
		}
	}
	
	void OnCollisionExit2D (Collision2D col)
	{
		if (col.gameObject.CompareTag( "bordeEscenario" )) {
			toca_el_suelo = false;
			animator.SetBool ("toca_el_suelo", false);
		}
	}
	
}
