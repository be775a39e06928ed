/*
 * Exercises the player movement script and the input scripts that drive it. Jugador builds the
 * player with its Rigidbody2D and Animator and runs one frame, so the player starts grounded. The
 * tests then read the body's velocity: walking gives ±10 on x, letting go halves it to ±5, and a
 * jump sets y to 23. Caer fakes a fall with a downward velocity for one frame, and canJump uses
 * this to grant or refuse the air jump.
 */
using UnityEngine;
using Xunit;

public class JugadorTests : Escena
{
	/// <summary>The player as the scenes have it, started and standing still (so on the ground).</summary>
	private static playerMoveActions Jugador ()
	{
		var p = Objeto("player");
		p.AddComponent<Rigidbody2D>();
		p.AddComponent<Animator>();
		var pma = p.AddComponent<playerMoveActions>();
		Host.Frame();
		return pma;
	}

	private static Vector2 Velocidad (Component c)
	{
		return c.GetComponent<Rigidbody2D>().velocity;
	}

	private static void Caer (Component c)
	{
		c.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
		Host.Frame();
	}

	/// <summary>A Joystick area 100 px wide at x.</summary>
	private static GameObject Area (float x)
	{
		var o = Objeto("area");
		// The areas sit side by side, so a touch's x alone picks one; Area(100) covers x from 100
		// to 200.
		o.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 100, 100);
		o.AddComponent<Joystick>();
		return o;
	}

	private static void Tocar (float x, TouchPhase phase = TouchPhase.Began)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, 50), phase = phase } };
		// Three frames give the input script and then the player time to act on the touch.
		Host.Frames(3);
	}

	[Fact]
	public void playerMoveActions_walks_turns_only_on_a_new_facing_and_damps ()
	{
		var p = Jugador();
		p.startRight();
		Assert.Equal(1, p.transform.localScale.x);
		Host.Frame();
		Assert.Equal(10, Velocidad(p).x);
		Assert.Equal(1, p.animator.GetFloat("playerSpeed"));
		p.startLeft();
		Host.Frame();
		// startLeft while right is still held changes nothing; the turn to -1 comes only after
		// endRight.
		Assert.Equal(10, Velocidad(p).x);
		p.endRight();
		p.startLeft();
		Host.Frame();
		Assert.Equal(-10, Velocidad(p).x);
		Assert.Equal(-1, p.transform.localScale.x);
		p.endLeft();
		Host.Frame();
		// Releasing halves the speed instead of stopping: -10 becomes -5, while playerSpeed drops
		// to 0.
		Assert.Equal(-5, Velocidad(p).x);
		Assert.Equal(0, p.animator.GetFloat("playerSpeed"));
	}

	[Fact]
	public void canJump_grants_one_air_jump_after_a_jump_and_none_after_a_ledge ()
	{
		var p = Jugador();
		var suelo = Objeto("suelo", "bordeEscenario");
		Assert.True(p.canJump());
		p.jump();
		Assert.Equal(23, Velocidad(p).y);
		Host.Frame();
		Assert.False(p.canJump());
		Assert.Equal(23, p.animator.GetFloat("velocity_y"));
		Caer(p);
		Assert.True(p.canJump());
		p.jump();
		Caer(p);
		// The one air jump is spent, so after this second fall canJump refuses.
		Assert.False(p.canJump());
		p.SendMessage("OnCollisionEnter2D", new Collision2D(suelo));
		Assert.True(p.animator.GetBool("toca_el_suelo"));
		Assert.True(p.canJump());
		p.SendMessage("OnCollisionExit2D", new Collision2D(suelo));
		Caer(p);
		// Leaving the ground without jumping, as off a ledge, gives no air jump.
		Assert.False(p.canJump());
	}

	[Fact]
	public void playerController_keys_and_dpad_walk_once_per_press_and_jump ()
	{
		var p = Jugador();
		var control = p.gameObject.AddComponent<playerController>();
		control.moveL = KeyCode.LeftArrow;
		control.moveR = KeyCode.RightArrow;
		control.salta = KeyCode.Space;
		Input.SetKey(KeyCode.RightArrow, true);
		Host.Frames(2);
		Assert.True(control.pulsaTeclaDerecha);
		Assert.Equal(10, Velocidad(p).x);
		Input.SetKey(KeyCode.RightArrow, false);
		Host.Frames(2);
		Assert.False(control.pulsaTeclaDerecha);
		Assert.Equal(5, Velocidad(p).x);
		control.doMoveLeft();
		Host.Frames(2);
		Assert.Equal(-10, Velocidad(p).x);
		control.doNotMove();
		Host.Frames(2);
		Assert.Equal(-5, Velocidad(p).x);
		control.doJump();
		Host.Frame();
		Assert.Equal(23, Velocidad(p).y);
		// do_jump is cleared once a frame has used it, so one doJump makes one jump.
		Assert.False(control.do_jump);
	}

	[Fact]
	public void PlayerTouchController_drives_the_player_from_four_areas ()
	{
		var p = Jugador();
		var control = Objeto("control").AddComponent<PlayerTouchController>();
		control.touchLeft = Area(0);
		control.touchRight = Area(100);
		control.jumpLeft = Area(200);
		control.JumpRight = Area(300);
		control.player = p.gameObject;
		Tocar(150);
		// x 150 falls in touchRight's area, from 100 to 200.
		Assert.Equal(10, Velocidad(p).x);
		Tocar(150, TouchPhase.Ended);
		Assert.False(control.caminaHaciaDerecha);
		Assert.Equal(5, Velocidad(p).x);
		Tocar(350);
		Assert.Equal(23, Velocidad(p).y);
	}

	[Fact]
	public void controlTap_drives_the_player_from_three_areas ()
	{
		var p = Jugador();
		var control = Objeto("control").AddComponent<controlTap>();
		control.left = Area(0);
		control.right = Area(100);
		control.jump = Area(200);
		control.player = p.gameObject;
		Assert.Contains("pulsa_izquierda True", Logs(() => Tocar(50)));
		Assert.Equal(-10, Velocidad(p).x);
		// Canceled releases the same way Ended does, halving -10 to -5.
		Tocar(50, TouchPhase.Canceled);
		Assert.Equal(-5, Velocidad(p).x);
		Tocar(250);
		Assert.Equal(23, Velocidad(p).y);
	}

	[Fact]
	public void SaltarConClick_jumps_on_a_click_or_a_touch_over_its_button ()
	{
		Camara();
		var p = Jugador();
		var boton = Objeto("boton");
		boton.AddComponent<Collider>();
		boton.AddComponent<SaltarConClick>().player = p.gameObject;
		boton.AddComponent<simularClicks>();
		Host.Frame();
		boton.SendMessage("OnMouseDown");
		Assert.Equal(1, p.cantidadDeSaltosEnCurso);
		boton.SendMessage("OnMouseDown");
		// The second press comes while the player is rising, when canJump is false, so no jump is
		// added.
		Assert.Equal(1, p.cantidadDeSaltosEnCurso);
		Caer(p);
		// The screen centre lies over the button at the origin as the camera sees it; after the
		// fall, this touch makes the air jump.
		Input.touches = new[] { new Touch { position = new Vector2(360, 640), phase = TouchPhase.Began } };
		Host.Frame();
		Assert.Equal(2, p.cantidadDeSaltosEnCurso);
	}
}
