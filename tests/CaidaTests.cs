/*
 * Tests for the falling, spawning and removal scripts: each test builds a few objects with Objeto
 * from the Escena base, runs Host frames of 0.02 s, and checks positions, scales and how many
 * clones exist. Destroy only takes effect at the end of a frame, so every check that an object is
 * gone comes after at least one more frame, and from then on the stub's implicit bool reads false.
 */
using System;
using UnityEngine;
using Xunit;

public class CaidaTests : Escena
{
	private static SpawnOneObject Spawner (float segundos, float reduce)
	{
		var s = Objeto("spawner").AddComponent<SpawnOneObject>();
		s.transform.position = new Vector3(4, 8, 0);
		s.objetosACrear = new[] { Host.Prefab("bomba") };
		s.paraguasPrefab = Host.Prefab("paraguas");
		s.parent = Objeto("contenedor", "contenedor");
		s.end = Objeto("end");
		s.end.AddComponent<EndPoint>();
		s.secondsBetweenSpawn = segundos;
		s.reduceFactor = reduce;
		return s;
	}

	[Fact]
	public void SpawnOneObject_drops_under_parent_an_umbrella_every_sixth_with_a_shrinking_interval ()
	{
		var s = Spawner(1, 0.25f);
		// 200 frames advance time by 4 s; in that span the asserts expect five bombs, one umbrella
		// and an interval cut from 1 to 0.5.
		Host.Frames(200);
		Assert.Equal(5, Copias("bomba"));
		Assert.Equal(1, Copias("paraguas"));
		Assert.Equal(0.5f, s.secondsBetweenSpawn);
		var bomba = GameObject.Find("bomba(Clone)").transform;
		Assert.Same(s.parent.transform, bomba.parent);
		// Setting a parent keeps the world position, so the clone still sits at the spawner's (4,
		// 8, 0).
		Assert.Equal(new Vector3(4, 8, 0), bomba.position);
	}

	[Fact]
	public void SpawnOneObject_skips_a_drop_while_the_end_is_occupied_and_sweeps ()
	{
		var s = Spawner(1, 0);
		s.debeMoverse = true;
		// One frame first runs Start on the spawner and the end before any trigger message reaches
		// them.
		Host.Frame();
		var bomba = Objeto("bomba", "Enemigo").AddComponent<Collider2D>();
		s.end.SendMessage("OnTriggerEnter2D", bomba);
		// The physics callback runs between FixedUpdate and Update, so the end reports the bomb
		// inside on each of the 60 frames (1.2 s), longer than the 1 s interval, yet nothing
		// drops.
		Host.Frames(60, () => s.end.SendMessage("OnTriggerStay2D", bomba));
		Assert.Equal(0, Copias("bomba"));
		s.end.SendMessage("OnTriggerExit2D", bomba);
		Host.Frames(50);
		Assert.Equal(1, Copias("bomba"));
		// The x is 4 plus PingPong of the time before the last increment, since Frame adds
		// deltaTime after Update; from a time of zero, 111 frames give 2.22, so 2.2 * 3 = 6.6 and
		// x is about 10.6.
		Assert.Equal(4 + Mathf.PingPong((Time.time - Time.deltaTime) * 3, 20), s.transform.position.x, 3);
	}

	[Fact]
	public void EndPoint_is_occupied_while_an_Enemigo_or_nobstaculo_is_inside ()
	{
		var end = Objeto("end").AddComponent<EndPoint>();
		Host.Frame();
		end.SendMessage("OnTriggerEnter2D", Objeto("coin", "coin").AddComponent<Collider2D>());
		// A coin tag does not count as occupying the end.
		Assert.False(end.colisiona);
		end.SendMessage("OnTriggerStay2D", Objeto("roca", "nobstaculo").AddComponent<Collider2D>());
		Assert.True(end.colisiona);
		// A different object with the same tag clears the flag, so no matching enter is needed.
		end.SendMessage("OnTriggerExit2D", Objeto("roca", "nobstaculo").AddComponent<Collider2D>());
		Assert.False(end.colisiona);
	}

	[Fact]
	public void CaerScript_falls_with_a_growing_shadow_then_leaves_its_new_object_under_contenedor ()
	{
		var contenedor = Objeto("contenedor", "contenedor");
		var bomba = Objeto("bomba");
		bomba.transform.position = new Vector3(2, 28, 0);
		bomba.AddComponent<Rigidbody2D>();
		var caer = bomba.AddComponent<CaerScript>();
		caer.newObject = Host.Prefab("explosion");
		caer.sombraObject = Host.Prefab("sombra");
		// 300 frames are 6 s: the bomb has come down 30 units, from y 28 to -2, while its shadow
		// sits near y -4.2 with a scale of 0.9.
		Host.Frames(300);
		var sombra = GameObject.Find("sombra(Clone)");
		Assert.Equal(-2, bomba.transform.position.y, 3);
		Assert.Equal(new Vector3(2, -4.204101f, 0), sombra.transform.position);
		Assert.Equal(0.9f, sombra.transform.localScale.x, 3);
		Host.Frames(19);
		// More physics steps than frames: the impact comes in a frame that runs several.
		for (int i = 0; i < 3; i++)
			bomba.SendMessage("FixedUpdate");
		Host.Frame();
		Assert.Equal(1, Copias("explosion"));
		// The bomb and its shadow are both gone after the frame that followed the extra steps.
		Assert.False(bomba);
		Assert.False(sombra);
		var explosion = GameObject.Find("explosion(Clone)").transform;
		Assert.Same(contenedor.transform, explosion.parent);
		Assert.InRange(explosion.position.y, -4.2f, -4.0f);
	}

	[Fact]
	public void explotarConTemporizador_swaps_itself_half_a_unit_lower_after_timeOut_frames ()
	{
		var o = Objeto("bomba");
		o.transform.position = new Vector3(1, 2, 0);
		var e = o.AddComponent<explotarConTemporizador>();
		e.timeOut = 5;
		e.gameObjectToCreate = Host.Prefab("explosion");
		// With timeOut 5 the object outlives five frames and is gone after the sixth; the
		// explosion appears at y 2 - 0.5 = 1.5.
		Host.Frames(5);
		Assert.True(o);
		Host.Frame();
		Assert.False(o);
		Assert.Equal(new Vector3(1, 1.5f, 0), GameObject.Find("explosion(Clone)").transform.position);
	}

	[Fact]
	public void b_EliminarConExplosion_swaps_itself_half_a_unit_lower ()
	{
		var o = Objeto("bomba");
		o.transform.position = new Vector3(1, 2, 0);
		o.AddComponent<b>().gameObjectToCreate = Host.Prefab("explosion");
		// The message runs at once; the following frame applies the queued Destroy.
		o.SendMessage("EliminarConExplosion");
		Host.Frame();
		Assert.False(o);
		Assert.Equal(new Vector3(1, 1.5f, 0), GameObject.Find("explosion(Clone)").transform.position);
	}

	[Fact]
	public void c_EliminarSoloBomba_destroys_bombaExplota_only ()
	{
		var bomba = Objeto("bombaExplota");
		var o = Objeto("explosion");
		// The c object destroys the one named bombaExplota and keeps itself.
		o.AddComponent<c>().SendMessage("EliminarSoloBomba");
		Host.Frame();
		Assert.False(bomba);
		Assert.True(o);
	}

	[Fact]
	public void Removal_on_an_event_destroys_its_own_object ()
	{
		// Each pair is a component and the message that makes it remove its own object.
		var casos = new (Component, string)[] {
			(Objeto("d").AddComponent<d>(), "eliminarConEvento"),
			(Objeto("eliminar").AddComponent<eliminar>(), "Eliminar"),
			(Objeto("hook").AddComponent<eliminarConHook>(), "eliminarHook"),
			(Objeto("sprite").AddComponent<removeTimeOut>(), "removeSprite"),
		};
		foreach (var (c, evento) in casos)
			c.SendMessage(evento);
		Host.Frame();
		Assert.All(casos, caso => Assert.False(caso.Item1.gameObject));
	}

	[Fact]
	public void spawnCoins_drops_a_coin_every_timeToSpawn_frames_in_its_area ()
	{
		var s = Objeto("monedas").AddComponent<spawnCoins>();
		s.prefab = Host.Prefab("moneda");
		s.timeToSpawn = 10;
		// 31 frames with timeToSpawn 10 give three coins, each inside x -11 to 10 and y -2 to 4.
		Host.Frames(31);
		Assert.Equal(3, Copias("moneda"));
		Assert.All(Host.scene.FindAll(g => g.name == "moneda(Clone)"), m => {
			Assert.InRange(m.transform.position.x, -11, 10);
			Assert.InRange(m.transform.position.y, -2, 4);
		});
	}

	[Fact]
	public void saltar_launches_its_object ()
	{
		var o = Objeto("moneda");
		var cuerpo = o.AddComponent<Rigidbody2D>();
		o.AddComponent<saltar>();
		// One frame is enough to set the launch; the ranges allow for its random values.
		Host.Frame();
		Assert.InRange(cuerpo.velocity.y, 10, 14);
		Assert.InRange(cuerpo.velocity.x, -3, 2);
		Assert.InRange(cuerpo.angularVelocity, 40, 99);
	}

	[Fact]
	public void createSmoke_makes_one_smoke_at_its_place ()
	{
		var o = Objeto("bomba");
		o.transform.position = new Vector3(1, 2, 0);
		o.AddComponent<createSmoke>().objectToCreate = Host.Prefab("humo");
		// Three frames still make a single smoke.
		Host.Frames(3);
		Assert.Equal(1, Copias("humo"));
		Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("humo(Clone)").transform.position);
	}

	[Fact]
	public void contadorSombraInterno_destroys_a_shadow_that_stopped_changing ()
	{
		var o = Objeto("sombra");
		o.AddComponent<contadorSombraInterno>();
		// The shadow survives 51 frames and is gone after the 52nd.
		Host.Frames(51);
		Assert.True(o);
		Host.Frame();
		Assert.False(o);
	}

	[Fact]
	public void seguirComoSombra_follows_and_scales_then_goes_with_its_object ()
	{
		var objeto = Objeto("bomba");
		objeto.transform.position = new Vector3(2, 0, 0);
		var sombra = Objeto("sombra");
		sombra.transform.position = new Vector3(0, -4, 0);
		sombra.AddComponent<seguirComoSombra>().objeto = objeto;
		Host.Frame();
		// The shadow takes the object's x and keeps its own y of -4; with the object at y 0 its
		// scale stays 1, and at y 5 it drops to 0.2.
		Assert.Equal(new Vector3(2, -4, 0), sombra.transform.position);
		Assert.Equal(1, sombra.transform.localScale.x);
		objeto.transform.position = new Vector3(2, 5, 0);
		Host.Frame();
		Assert.Equal(0.2f, sombra.transform.localScale.y);
		UnityEngine.Object.Destroy(objeto);
		// Two frames: the first destroys the object at its end, and the second lets the shadow see
		// it gone and remove itself.
		Host.Frames(2);
		Assert.False(sombra);
	}

	[Fact]
	public void vueloDeParaguasRoto_falls_faster_drifts_turns_and_goes_below_minus_8 ()
	{
		var o = Objeto("roto");
		o.AddComponent<vueloDeParaguasRoto>();
		Host.Frames(2);
		// After two frames the object has moved 0.4 right and 0.075 down and turned to a z of 0.2.
		Assert.Equal(new Vector3(0.4f, -0.075f, 0), o.transform.localPosition);
		Assert.Equal(0.2f, o.transform.localRotation.z, 4);
		// It survives 24 frames and is gone after the 25th.
		Host.Frames(22);
		Assert.True(o);
		Host.Frame();
		Assert.False(o);
	}

	[Fact]
	public void movimientoEscalaBounce_stretches_by_a_tenth_each_frame ()
	{
		var o = Objeto("hint");
		o.AddComponent<movimientoEscalaBounce>();
		Host.Frames(11);
		// Eleven frames bring the x scale to 2; four decimals allow for float rounding.
		Assert.Equal(2, o.transform.localScale.x, 4);
	}
}
