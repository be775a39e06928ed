/*
 * Checks the audio scripts and the scripts that fit the camera and GUI to the screen. Fuente gives
 * an AudioSource a clip of the requested length at 100 samples per second. Results that depend on
 * the screen come from its default size, which one test changes through Screen.width partway
 * through. Logs captures console output for the logging scripts.
 */
using UnityEngine;
using Xunit;

public class SonidoYPantallaTests : Escena
{
	private static AudioSource Fuente (string name, float segundos)
	{
		var s = Objeto(name).AddComponent<AudioSource>();
		s.clip = AudioClip.Create(name, (int)(segundos * 100), 1, 100, false);
		return s;
	}

	private static GestorMusica Musica ()
	{
		var m = Objeto("musica").AddComponent<GestorMusica>();
		m.intro = Fuente("intro", 10);
		m.loop = Fuente("loop", 30);
		m.delta = 0.2f;
		Host.Frame();
		return m;
	}

	[Fact]
	public void GestorMusica_plays_the_intro_then_the_loop_and_later_loads_the_loop_at_once ()
	{
		// reintentos is static, so it outlives earlier tests and the level load below; zeroing it
		// makes the first Musica call a first start.
		GestorMusica.reintentos = 0;
		var m = Musica();
		Assert.True(m.intro.isPlaying);
		Host.Frames(480);
		Assert.False(m.loop.isPlaying);
		Host.Frames(20);
		// The 10 s intro hands over to the loop between frames 481 and 501.
		Assert.True(m.loop.isPlaying);
		m.SendMessage("DetenerMusicasCompletamente");
		Assert.False(m.intro.isPlaying || m.loop.isPlaying);
		Application.LoadLevel("game");
		Host.Frame();
		m = Musica();
		Assert.False(m.intro.isPlaying);
		// After the level load, a new manager skips the intro and starts straight on the loop.
		Assert.True(m.loop.isPlaying);
	}

	[Fact]
	public void reproducirAudio_plays_from_18_s ()
	{
		var s = Fuente("tema", 60);
		s.gameObject.AddComponent<reproducirAudio>();
		Host.Frame();
		Assert.True(s.isPlaying);
		// The 60 s clip starts at 18 s, not from its beginning.
		Assert.Equal(18, s.time);
	}

	[Fact]
	public void doShake_shakes_the_camera_which_then_returns ()
	{
		var camara = Camara();
		camara.transform.localPosition = new Vector3(0, 1, -10);
		var shake = Objeto("shake", "screenshake").AddComponent<ScreenShake>();
		shake.mycamera = camara;
		var sonido = Fuente("explosion", 1);
		sonido.gameObject.AddComponent<doShake>();
		Host.Frame();
		Assert.True(sonido.isPlaying);
		// The explosion sound gets a pitch from 0.8 to 1.8, and the camera moves up from y 1 by at
		// most 0.1.
		Assert.InRange(sonido.pitch, 0.8f, 1.8f);
		Assert.InRange(camara.transform.localPosition.y, 1, 1.1f);
		Assert.Equal(1.8f, shake.shake, 4);
		Host.Frames(11);
		Assert.Equal(0, shake.shake);
		// Within 11 frames the shake runs down to 0 and the camera returns to its own start, not
		// to the origin.
		Assert.Equal(new Vector3(0, 1, -10), camara.transform.localPosition);
	}

	[Fact]
	public void AjustarPixelInset_makes_a_square_of_a_fifth_of_the_screen_width ()
	{
		var textura = Objeto("boton").AddComponent<GUITexture>();
		textura.gameObject.AddComponent<AjustarPixelInset>();
		Host.Frame();
		// 144 is a fifth of the default 720-pixel width, and the height copies it to make a
		// square.
		Assert.Equal(144, textura.pixelInset.width);
		Assert.Equal(144, textura.pixelInset.height);
	}

	[Fact]
	public void adaptarCamara_sets_the_rect_from_the_screen_and_widens_wide_screens ()
	{
		var camara = Camara();
		Objeto("adaptar").AddComponent<adaptarCamara>();
		Host.Frame();
		Assert.Equal(7.2f, camara.rect.height, 4);
		Assert.Equal(60, camara.fieldOfView);
		Screen.width = 800;
		Host.Frame();
		// Raising the width to 800 widens the field of view from 60 to 65.
		Assert.Equal(65, camara.fieldOfView);
	}

	[Fact]
	public void positionarEsquinaSuperior_and_setPosition_pin_to_viewport_points ()
	{
		Camara();
		var esquina = Objeto("esquina");
		esquina.AddComponent<positionarEsquinaSuperior>();
		var punto = Objeto("punto").AddComponent<setPosition>();
		punto.dx = 1;
		Host.Frame();
		// ±2.8125 is 5 × 720 / 1280; the corner takes the camera's z of -10, while the point stays
		// at z 0.
		Assert.Equal(new Vector3(-2.8125f, 5, -10), esquina.transform.position);
		Assert.Equal(new Vector3(2.8125f, -5, 0), punto.transform.position);
	}

	[Fact]
	public void enviarAlFrente_puts_its_particles_on_FrontGUI ()
	{
		var o = Objeto("particulas");
		o.AddComponent<ParticleSystem>();
		var render = o.AddComponent<Renderer>();
		o.AddComponent<enviarAlFrente>();
		Host.Frame();
		Assert.Equal("FrontGUI", render.sortingLayerName);
	}

	[Fact]
	public void Logging_aids_log_what_they_see ()
	{
		Camara();
		Objeto("taps").AddComponent<TouchControllerTaps>();
		var joystick = Objeto("joystick");
		joystick.AddComponent<GUITexture>().pixelInset = new Rect(300, 600, 100, 100);
		joystick.AddComponent<Joystick>();
		joystick.AddComponent<tmpJoystick>();
		Objeto("alerta").AddComponent<alertar_tmp>();
		var test = Objeto("test").AddComponent<otroTest>();
		Input.touches = new[] { new Touch { position = new Vector2(360, 640), phase = TouchPhase.Began } };
		var logs = Logs(() => { Host.Frames(2); test.SendMessage("OnTouchBegan"); });
		Assert.Contains("(0.0, 0.0, -10.0)", logs);
		// Splitting on newlines means "1" must be a whole line, not just a digit somewhere in the
		// output.
		Assert.Contains("1", logs.Split('\n'));
		Assert.Contains("eahc", logs);
		Assert.Contains("HELLO FROM TEST BUTTON!", logs);
	}

	[Fact]
	public void touchController_clears_every_flag_each_frame ()
	{
		var t = Objeto("touch").AddComponent<touchController>();
		t.pulsados = new[] { true, false, true };
		Host.Frame();
		// After one frame every flag is false, whatever it held before.
		Assert.Equal(new[] { false, false, false }, t.pulsados);
	}
}
