/*
 * Tests the score chain and the start countdown. Puntaje builds the object tagged "score" with
 * IncreaseScore, loadScore and a Text, links the best-score Text to it and runs a frame so the
 * saved best is shown. aumentar adds one to the score, shows it and passes the total to loadScore.
 * loadScore keeps the total under "bestScore" in PlayerPrefs only when it is higher.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuntajeTests : Escena
{
	private static Text Texto (string name)
	{
		var o = Objeto(name);
		o.AddComponent<mostrarTexto>();
		return o.AddComponent<Text>();
	}

	/// <summary>The score tagged "score" with IncreaseScore, loadScore and its Text; the best score's text beside it.</summary>
	private static GameObject Puntaje (out Text mejor)
	{
		var score = Objeto("score", "score");
		score.AddComponent<Text>();
		score.AddComponent<IncreaseScore>();
		mejor = Texto("high score");
		score.AddComponent<loadScore>().highScoreObject = mejor.gameObject;
		Host.Frame();
		return score;
	}

	[Fact]
	public void esperarInicioPorTiempo_counts_down_then_starts_the_drops ()
	{
		var timer = Texto("timer");
		var spawner = Objeto("spawner");
		spawner.SetActive(false);
		var espera = Objeto("espera").AddComponent<esperarInicioPorTiempo>();
		espera.timer = timer.gameObject;
		espera.spawner = spawner;
		var vistos = new List<string>();
		for (int i = 0; i < 600; i++) {
			Host.Frame();
			// Only changes are kept, so each text is listed once however many frames it stays.
			if (vistos.Count == 0 || vistos[vistos.Count - 1] != timer.text)
				vistos.Add(timer.text);
		}
		// The count has no 1 and ends on Ok and then Go; after that the spawner is switched on and
		// the timer hidden.
		Assert.Equal(new[] { "16", "15", "14", "13", "12", "11", "10", "9", "8", "7", "6", "5", "4", "3", "2", "Ok", "Go" }, vistos);
		Assert.True(spawner.activeSelf);
		Assert.False(timer.gameObject.activeSelf);
	}

	[Fact]
	public void capturable_sends_aumentar_and_leaves_its_effects_at_its_place ()
	{
		var score = Puntaje(out _);
		var jugador = Objeto("player");
		jugador.AddComponent<puedeMorir>();
		var moneda = Objeto("coin", "coin");
		moneda.transform.position = new Vector3(2, 3, 0);
		var captura = moneda.AddComponent<capturable>();
		captura.efectoParticula = Host.Prefab("particulas");
		captura.scoreHintPrefab = Host.Prefab("hint");
		jugador.SendMessage("OnCollisionEnter2D", new Collision2D(moneda));
		Host.Frame();
		Assert.False(moneda);
		Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("particulas(Clone)").transform.position);
		Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("hint(Clone)").transform.position);
		// The catch reaches the score, which shows 1, and the coin's effects are left at the
		// coin's place.
		Assert.Equal("1", score.GetComponent<Text>().text);
	}

	[Fact]
	public void IncreaseScore_aumentar_adds_one_shows_it_and_hands_it_to_loadScore ()
	{
		var score = Puntaje(out _);
		score.SendMessage("aumentar");
		score.SendMessage("aumentar");
		Assert.Equal("2", score.GetComponent<Text>().text);
		// The same total reaches loadScore, which decides whether it is a new best.
		Assert.Equal(2, score.GetComponent<loadScore>().currentScore);
	}

	[Fact]
	public void loadScore_shows_the_saved_best_and_keeps_only_a_higher_score ()
	{
		PlayerPrefs.SetInt("bestScore", 2);
		var score = Puntaje(out var mejor);
		Assert.Equal("high score: 2", mejor.text);
		score.SendMessage("setCurrentScore", 2);
		// An equal score leaves the best at 2; only 3 replaces it and rewrites the text.
		Assert.Equal(2, PlayerPrefs.GetInt("bestScore"));
		score.SendMessage("setCurrentScore", 3);
		Assert.Equal(3, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal("high score: 3", mejor.text);
	}

}
