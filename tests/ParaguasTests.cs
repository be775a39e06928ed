/*
 * Covers the player's collisions. With an active umbrella an enemy only breaks the umbrella, and
 * without one the player dies; catching items switches the umbrella or the ray effect on. Chocar
 * sends OnCollisionEnter2D by hand and runs a frame so destroys take effect. Assert.False on a
 * Unity object checks that it was destroyed. The timer tests restart a countdown partway through
 * to show that it counts from the last restart.
 */
using UnityEngine;
using Xunit;

public class ParaguasTests : Escena
{
	private static puedeMorir Jugador (GameObject paraguas)
	{
		var p = Objeto("player").AddComponent<puedeMorir>();
		p.paraguasIntegrado = paraguas;
		return p;
	}

	private static void Chocar (Component p, GameObject otro)
	{
		p.SendMessage("OnCollisionEnter2D", new Collision2D(otro));
		Host.Frame();
	}

	private static GameObject Paraguas (bool activo)
	{
		var o = Objeto("paraguas");
		// The umbrella's active state decides whether an enemy hit breaks it or kills the player.
		o.SetActive(activo);
		o.AddComponent<Animator>();
		o.AddComponent<tieneContadorEliminacion>();
		return o;
	}

	[Fact]
	public void puedeMorir_an_enemy_breaks_the_umbrella_mirrored_when_facing_left ()
	{
		var paraguas = Paraguas(true);
		paraguas.transform.position = new Vector3(1, 2, 0);
		var p = Jugador(paraguas);
		p.transform.localScale = new Vector3(-1, 1, 1);
		p.efectoParaguasRoto = Host.Prefab("roto");
		var bomba = Objeto("bomba", "Enemigo");
		Chocar(p, bomba);
		Assert.False(paraguas.activeSelf);
		Assert.False(bomba);
		Assert.True(p);
		var roto = GameObject.Find("roto(Clone)").transform;
		Assert.Equal(new Vector3(1, 2, 0), roto.position);
		// The broken effect appears where the umbrella was and takes the player's mirrored x scale
		// of -1.
		Assert.Equal(-1, roto.localScale.x);
	}

	[Fact]
	public void puedeMorir_an_enemy_kills_the_player_without_umbrella ()
	{
		var p = Jugador(Paraguas(false));
		p.transform.position = new Vector3(3, 0, 0);
		p.transform.localScale = new Vector3(2, 2, 1);
		p.spriteMorir = Host.Prefab("morir");
		p.spriteGolpe = Host.Prefab("golpe");
		p.objetoSpawner = Objeto("spawner");
		// This object is destroyed with the player although nothing links it to the player, so it
		// is found by this exact name.
		var sombra = Objeto("Protagonista Sombra");
		p.audioManager = Objeto("audio");
		var musica = p.audioManager.AddComponent<AudioSource>();
		p.audioManager.AddComponent<detenerMusicaScript>();
		musica.Play();
		Chocar(p, Objeto("bomba", "Enemigo"));
		Assert.False(p);
		Assert.False(p.objetoSpawner);
		Assert.False(sombra);
		// The music stops through the detenerMusicaScript on audioManager.
		Assert.False(musica.isPlaying);
		var morir = GameObject.Find("morir(Clone)").transform;
		Assert.Equal(new Vector3(3, 0, 0), morir.position);
		// The death sprite copies both the position and the scale of the player; the hit sprite
		// copies only the position.
		Assert.Equal(new Vector3(2, 2, 1), morir.localScale);
		Assert.Equal(new Vector3(3, 0, 0), GameObject.Find("golpe(Clone)").transform.position);
	}

	[Fact]
	public void capturarParaguas_a_caught_umbrella_switches_on_and_restarts ()
	{
		var paraguas = Paraguas(false);
		paraguas.GetComponent<tieneContadorEliminacion>().contador = 5;
		var p = Jugador(paraguas);
		var captura = p.gameObject.AddComponent<capturarParaguas>();
		captura.paraguasIntegrado = paraguas;
		// 100 samples at 100 Hz on one channel make a one-second clip.
		captura.unAudio = AudioClip.Create("paraguas", 100, 1, 100, false);
		var item = Objeto("item", "Paraguas");
		Chocar(p, item);
		Assert.False(item);
		Assert.True(paraguas.activeSelf);
		// The counter, which was 5, is reset to near zero, and the animator returns to its normal
		// state.
		Assert.True(paraguas.GetComponent<tieneContadorEliminacion>().contador < 0.1f);
		Assert.Equal("paraguasNormal", paraguas.GetComponent<Animator>().state);
		// The capture sound plays its clip on a temporary object named "One shot audio".
		var sonido = GameObject.Find("One shot audio").GetComponent<AudioSource>();
		Assert.True(sonido.isPlaying);
		Assert.Same(captura.unAudio, sonido.clip);
	}

	[Fact]
	public void capturarItemRayo_a_caught_item_switches_the_effect_on ()
	{
		var p = Jugador(null);
		var rayo = Objeto("rayo");
		rayo.SetActive(false);
		p.gameObject.AddComponent<capturarItemRayo>().efectoRayo = rayo;
		var item = Objeto("item", "itemRayo");
		Chocar(p, item);
		Assert.False(item);
		Assert.True(rayo.activeSelf);
	}

	[Fact]
	public void tieneContadorEliminacion_switches_off_after_10_s_from_the_last_restart ()
	{
		var paraguas = Paraguas(true);
		Host.Frames(450);
		paraguas.SendMessage("reiniciarContador");
		Assert.Equal("paraguasNormal", paraguas.GetComponent<Animator>().state);
		Host.Frames(450);
		// The first 450 frames don't count: 450 frames after the restart the umbrella is still on,
		// and 60 frames later it is off.
		Assert.True(paraguas.activeSelf);
		Host.Frames(60);
		Assert.False(paraguas.activeSelf);
	}

	[Fact]
	public void eliminarConTiempo_destroys_after_10_s_from_the_last_restart ()
	{
		var o = Objeto("efecto");
		o.AddComponent<eliminarConTiempo>();
		Host.Frames(450);
		o.SendMessage("reiniciarContador");
		Host.Frames(450);
		Assert.True(o);
		Host.Frames(60);
		// Same timing as the umbrella counter, but the object is destroyed instead of hidden.
		Assert.False(o);
	}

	[Fact]
	public void MostrarAlProtagonista_shows_what_is_assigned_and_hides_traza ()
	{
		var mostrar = Objeto("intro").AddComponent<MostrarProtagonista>();
		mostrar.bomba = Objeto("bomba");
		mostrar.protagonista = Objeto("protagonista");
		mostrar.traza = Objeto("traza");
		mostrar.bomba.SetActive(false);
		mostrar.protagonista.SetActive(false);
		mostrar.SendMessage("MostrarAlProtagonista");
		Assert.True(mostrar.bomba.activeSelf);
		Assert.True(mostrar.protagonista.activeSelf);
		// traza starts active and ends hidden, while the two hidden objects are shown.
		Assert.False(mostrar.traza.activeSelf);
	}

	[Fact]
	public void moverConAcelerometro_eases_a_fifth_of_the_way_to_the_tilted_start ()
	{
		var o = Objeto("fondo");
		o.transform.position = new Vector3(1, 2, 0);
		o.AddComponent<moverConAcelerometro>().intensidad = 5;
		Input.acceleration = new Vector3(0.5f, -0.5f, 0);
		Host.Frame();
		// 0.9 and 2.1 are a fifth of the way from (1, 2) to (0.5, 2.5), which is the start minus
		// the acceleration.
		Assert.Equal(0.9f, o.transform.position.x, 4);
		Assert.Equal(2.1f, o.transform.position.y, 4);
	}
}
