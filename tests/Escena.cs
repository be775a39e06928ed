using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene of the stand-in.</summary>
public abstract class Escena
{
	protected Escena ()
	{
		Host.Reset();
	}

	protected static GameObject Objeto (string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	protected static int Copias (string name)
	{
		return Host.scene.Count(g => g.name == name + "(Clone)");
	}

	/// <summary>What the scripts log while the action runs.</summary>
	protected static string Logs (Action action)
	{
		var antes = Console.Out;
		var salida = new StringWriter();
		Console.SetOut(salida);
		try {
			action();
		} finally {
			Console.SetOut(antes);
		}
		return salida.ToString();
	}

	/// <summary>A camera tagged MainCamera at z -10, as the scenes have it.</summary>
	protected static Camera Camara ()
	{
		var o = Objeto("Main Camera", "MainCamera");
		o.transform.position = new Vector3(0, 0, -10);
		return o.AddComponent<Camera>();
	}
}
