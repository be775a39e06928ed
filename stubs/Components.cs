/*
 * A stand-in for Unity: the components and assets that src/ calls (Camera, Physics, colliders,
 * Rigidbody2D, Animator, audio, GUITexture, ParticleSystem, Renderer, UI.Text) and the Joystick of
 * Unity's Standard Assets. Values are held; nothing is simulated.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Orthographic, centred on its object's position.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60;
		public float orthographicSize = 5;

		public static Camera main {
			get {
				return Host.scene.Where(g => g.activeSelf && g.CompareTag("MainCamera"))
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			var c = transform.position;
			float alto = 2 * orthographicSize;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * alto * Screen.width / Screen.height,
				c.y + (p.y / Screen.height - 0.5f) * alto, c.z + p.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 v)
		{
			return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z));
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(p));
		}
	}

	public static class Physics
	{
		/// <summary>True when the ray's origin lies, in x and y, inside the box of an active object with a Collider.</summary>
		public static bool Raycast (Ray ray)
		{
			return Host.scene.Any(g => g.activeSelf && g.GetComponent<Collider>() && Dentro(ray.origin, g.transform));
		}

		private static bool Dentro (Vector3 p, Transform t)
		{
			var c = t.position;
			return System.Math.Abs(p.x - c.x) <= t.localScale.x / 2 && System.Math.Abs(p.y - c.y) <= t.localScale.y / 2;
		}
	}

	public class Collider : Component
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;

		public Collision2D (GameObject other)
		{
			gameObject = other;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, object> parametros = new Dictionary<string, object>();

		/// <summary>The state last played (the stand-in's own).</summary>
		public string state;

		public void SetFloat (string name, float value)
		{
			parametros[name] = value;
		}

		public float GetFloat (string name)
		{
			return parametros.TryGetValue(name, out var v) ? (float)v : 0;
		}

		public void SetBool (string name, bool value)
		{
			parametros[name] = value;
		}

		public bool GetBool (string name)
		{
			return parametros.TryGetValue(name, out var v) && (bool)v;
		}

		public void Play (string stateName)
		{
			state = stateName;
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public float time;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			PlayClipAtPoint(clip, position, 1);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume)
		{
			var o = new GameObject("One shot audio");
			o.transform.position = position;
			var s = o.AddComponent<AudioSource>();
			s.clip = clip;
			s.Play();
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class ParticleSystem : Component
	{
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

/// <summary>
/// A stand-in for the Joystick script of Unity's Standard Assets (mobile): each frame, tapCount
/// counts the touches, not Ended or Canceled, whose position lies inside its GUITexture's pixelInset.
/// </summary>
public class Joystick : UnityEngine.MonoBehaviour
{
	public int tapCount;

	void Update ()
	{
		var r = GetComponent<UnityEngine.GUITexture>().pixelInset;
		tapCount = UnityEngine.Input.touches.Count(t => t.phase != UnityEngine.TouchPhase.Ended
			&& t.phase != UnityEngine.TouchPhase.Canceled
			&& t.position.x >= r.x && t.position.x <= r.x + r.width
			&& t.position.y >= r.y && t.position.y <= r.y + r.height);
	}
}
