/*
 * The start: does the host's part that Unity would do. It builds the game's scene in code from
 * src/'s scripts, runs the stand-in's loop with scripted input and collisions, and prints what
 * happens. Prefabs and art are plain objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clones already printed, so Frames announces each copy made by Instantiate once; vistos.Add
/// returns false for a repeat.
/// </summary>
static class Program
{
	static readonly HashSet<GameObject> vistos = new HashSet<GameObject>();
	/// <summary>
	/// The last text printed for each tracked Text; starting at null makes the first frame print
	/// any text already set.
	/// </summary>
	static readonly Dictionary<Text, string> textos = new Dictionary<Text, string>();

	static GameObject Objeto (string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	/// <summary>
	/// Every Text gets a mostrarTexto beside it, so scripts that send it doSetText, showText,
	/// showOk or showGo have a receiver.
	/// </summary>
	static Text Texto (string name, string tag = "Untagged")
	{
		var o = Objeto(name, tag);
		o.AddComponent<mostrarTexto>();
		return o.AddComponent<Text>();
	}

	static AudioSource Fuente (string name, float segundos)
	{
		var s = Objeto(name).AddComponent<AudioSource>();
		// At 100 samples per second the clip's length equals segundos: Fuente("intro", 4) makes
		// 400 samples, a length of 4.0.
		s.clip = AudioClip.Create(name, (int)(segundos * 100), 1, 100, false);
		return s;
	}

	/// <summary>Runs frames and prints the texts that change and the objects that appear.</summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Host.Frame();
			// A snapshot of the keys lets the loop store new values into textos while it walks
			// them.
			foreach (var t in textos.Keys.ToList())
				if (t.text != textos[t])
					Console.WriteLine("  [" + t.name + "] " + (textos[t] = t.text));
			// The name test runs before vistos.Add, so only clones are recorded, and each only
			// once.
			foreach (var g in Host.scene.Where(g => g.name.EndsWith("(Clone)") && vistos.Add(g)))
				Console.WriteLine("  + " + g.name + " at " + g.transform.position);
		}
	}

	static void Chocar (GameObject jugador, GameObject otro)
	{
		Console.WriteLine("> the player meets " + otro.name + " (" + otro.tag + ")");
		// The collision goes straight to the player's components; the frame after it applies
		// queued Destroy calls and other effects before anything more is printed.
		jugador.SendMessage("OnCollisionEnter2D", new Collision2D(otro));
		Frames(1);
	}

	static void Main ()
	{
		// The scene and the other static state are shared, so they are emptied before anything is
		// built.
		Host.Reset();
		var shake = Objeto("Shake", "screenshake").AddComponent<ScreenShake>();
		shake.mycamera = Objeto("Main Camera", "MainCamera").AddComponent<Camera>();
		// Parenting keeps the camera's world position and makes it move with Shake.
		shake.mycamera.transform.parent = shake.transform;
		Objeto("Contenedor", "contenedor");
		var suelo = Objeto("Suelo", "bordeEscenario");

		var musica = Objeto("Musica").AddComponent<GestorMusica>();
		musica.intro = Fuente("intro", 4);
		musica.loop = Fuente("loop", 30);
		musica.delta = 0.2f;

		var jugador = Objeto("Protagonista");
		jugador.AddComponent<Rigidbody2D>();
		jugador.AddComponent<Animator>();
		jugador.AddComponent<playerMoveActions>();
		var control = jugador.AddComponent<playerController>();
		control.moveL = KeyCode.LeftArrow;
		control.moveR = KeyCode.RightArrow;
		control.salta = KeyCode.Space;
		var paraguas = Objeto("Paraguas integrado");
		paraguas.AddComponent<Animator>();
		paraguas.AddComponent<tieneContadorEliminacion>();
		paraguas.transform.parent = jugador.transform;
		// The integrated umbrella starts inactive; the printouts after the umbrella pickup and the
		// first bomb show whether it is up.
		paraguas.SetActive(false);
		jugador.AddComponent<capturarParaguas>().paraguasIntegrado = paraguas;
		Objeto("Protagonista Sombra");

		var spawner = Objeto("Spawner").AddComponent<SpawnOneObject>();
		spawner.transform.position = new Vector3(0, 28, 0);
		spawner.parent = GameObject.FindWithTag("contenedor");
		spawner.end = Objeto("End");
		spawner.end.AddComponent<EndPoint>();
		var bomba = Host.Prefab("Bomba");
		bomba.tag = "Enemigo";
		bomba.AddComponent<Rigidbody2D>();
		var caer = bomba.AddComponent<CaerScript>();
		caer.newObject = Host.Prefab("Explosion");
		caer.sombraObject = Host.Prefab("Sombra");
		spawner.objetosACrear = new[] { bomba };
		spawner.paraguasPrefab = Host.Prefab("Paraguas");
		// The spawner starts off; the countdown object holds it, and the printout after 510 frames
		// shows whether it was switched on.
		spawner.gameObject.SetActive(false);

		var muerte = jugador.AddComponent<puedeMorir>();
		muerte.paraguasIntegrado = paraguas;
		muerte.audioManager = musica.gameObject;
		muerte.objetoSpawner = spawner.gameObject;
		muerte.spriteMorir = Host.Prefab("Protagonista Muriendo");
		muerte.spriteGolpe = Host.Prefab("Golpe");
		muerte.efectoParaguasRoto = Host.Prefab("Paraguas Roto");

		var espera = Objeto("Cuenta").AddComponent<esperarInicioPorTiempo>();
		espera.timer = Texto("Timer").gameObject;
		espera.spawner = spawner.gameObject;
		var score = Texto("Score", "score");
		score.gameObject.AddComponent<IncreaseScore>();
		score.gameObject.AddComponent<loadScore>().highScoreObject = Texto("High Score").gameObject;
		// Only Texts present at this point are tracked; Where(t => t) drops the objects whose
		// GetComponent gave null.
		foreach (var t in Host.scene.Select(g => g.GetComponent<Text>()).Where(t => t))
			textos[t] = null;

		Console.WriteLine("> the countdown");
		// 510 frames at 0.02 s each advance Time.time by 10.2 seconds.
		Frames(510);
		Console.WriteLine("> the spawner is " + (spawner.gameObject.activeSelf ? "on" : "off")
			+ "; the music loop is playing: " + musica.loop.isPlaying);
		Chocar(jugador, suelo);
		Console.WriteLine("> right arrow held");
		// A held key stays down across frames until SetKey releases it.
		Input.SetKey(KeyCode.RightArrow, true);
		Frames(30);
		Console.WriteLine("  velocity " + jugador.GetComponent<Rigidbody2D>().velocity.x);
		Input.SetKey(KeyCode.RightArrow, false);
		Console.WriteLine("> space held");
		// Space is held for a single frame, then released before the vertical velocity is read.
		Input.SetKey(KeyCode.Space, true);
		Frames(1);
		Input.SetKey(KeyCode.Space, false);
		Console.WriteLine("  velocity y " + jugador.GetComponent<Rigidbody2D>().velocity.y);
		Frames(300);

		var moneda = Objeto("Moneda", "coin").AddComponent<capturable>();
		moneda.efectoParticula = Host.Prefab("Particulas");
		moneda.scoreHintPrefab = Host.Prefab("Score Hint");
		Chocar(jugador, moneda.gameObject);
		Chocar(jugador, Objeto("Paraguas", "Paraguas"));
		Console.WriteLine("  the umbrella is " + (paraguas.activeSelf ? "up" : "down"));
		Frames(100);
		Chocar(jugador, Objeto("Bomba", "Enemigo"));
		Console.WriteLine("  the umbrella is " + (paraguas.activeSelf ? "up" : "down"));
		Chocar(jugador, Objeto("Bomba", "Enemigo"));
		Frames(50);

		// The player and spawner checks use the implicit bool, so a destroyed object prints as
		// gone.
		Console.WriteLine("> end: score " + score.text + ", best score " + PlayerPrefs.GetInt("bestScore")
			+ ", player " + (jugador ? "alive" : "gone") + ", spawner " + (spawner ? "on" : "gone")
			+ ", music " + (musica.intro.isPlaying || musica.loop.isPlaying ? "playing" : "stopped"));
	}
}
