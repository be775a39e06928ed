/*
 * Checks the scripts that change level. Each test puts one script on a bare object, fires its
 * trigger (a message, a mouse press, a held key or a touch) and runs a frame before reading the
 * level name, because the load only shows after that frame. A reload shows as the test object
 * vanishing from the scene.
 */
using UnityEngine;
using Xunit;

public class FlujoDeEscenasTests : Escena
{
	[Fact]
	public void IniciarConTap_loads_game_on_mouse_down ()
	{
		Objeto("boton").AddComponent<IniciarConTap>().SendMessage("OnMouseDown");
		Host.Frame();
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void IniciarJuegoConClick_loads_its_scene_only_after_frame_30 ()
	{
		Objeto("inicio").AddComponent<IniciarJuegoConClick>().escenaACargar = "game";
		Host.Frames(10);
		Input.PressMouse();
		Host.Frame();
		// The press near frame 11 is ignored, so no level is loaded yet; only the press after
		// frame 31 loads.
		Assert.Equal("", Application.loadedLevelName);
		Host.Frames(20);
		Input.PressMouse();
		Host.Frame();
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void ReiniciarConTeclado_reloads_the_level_while_space_is_held ()
	{
		Application.LoadLevel("game");
		Host.Frame();
		Objeto("reinicio").AddComponent<ReiniciarConTeclado>();
		Host.Frame();
		Assert.NotNull(GameObject.Find("reinicio"));
		Input.SetKey(KeyCode.Space, true);
		Host.Frame();
		// The reload empties the scene, so the missing object proves that holding space reloaded
		// it.
		Assert.Null(GameObject.Find("reinicio"));
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void reiniciarConClick_reloads_on_a_touch_that_begins_over_its_collider ()
	{
		Camara();
		var boton = Objeto("boton");
		boton.AddComponent<Collider>();
		boton.AddComponent<reiniciarConClick>();
		// (700, 1200) lies away from the screen centre, where the camera at z -10 sees the button,
		// so this touch misses.
		Input.touches = new[] { new Touch { position = new Vector2(700, 1200), phase = TouchPhase.Began } };
		Host.Frame();
		Assert.NotNull(GameObject.Find("boton"));
		Input.touches = new[] { new Touch { position = new Vector2(360, 640), phase = TouchPhase.Began } };
		Host.Frame();
		Assert.Null(GameObject.Find("boton"));
	}

	[Fact]
	public void cargarEscena_loads_only_while_activa ()
	{
		var escena = Objeto("cambio").AddComponent<cargarEscena>();
		escena.nombreEscenaNueva = "menu";
		// While activa is false the call only logs this warning and no level loads.
		Assert.Contains("Evitando cambiar de escena", Logs(() => escena.SendMessage("RealizarCambioDeEscena")));
		Host.Frame();
		Assert.Equal("", Application.loadedLevelName);
		escena.activa = true;
		escena.SendMessage("RealizarCambioDeEscena");
		Host.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void closeAppOnTouch_loads_level_2 ()
	{
		Objeto("cerrar").AddComponent<closeAppOnTouch>().SendMessage("OnButtonDown");
		Host.Frame();
		// Despite its name, the script loads level index 2.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MostrarMensajeFin_makes_one_message_on_its_frame ()
	{
		var fin = Objeto("fin").AddComponent<MostrarMensajeFin>();
		fin.mensajeFinObject = Host.Prefab("mensaje");
		Host.Frames(59);
		Assert.Equal(0, Copias("mensaje"));
		Host.Frames(100);
		// Still one copy after 159 frames, so the message is made once and not on every later
		// frame.
		Assert.Equal(1, Copias("mensaje"));
	}
}
