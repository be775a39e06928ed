/*
 * A stand-in for Unity: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform, with
 * only the members that src/ calls. Nothing is rendered or simulated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals(o, null) && o.alive;
		}

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>
		/// Only GameObjects are queued here, and a Component passed in is ignored, unlike Unity,
		/// which removes that component.
		/// </summary>
		public static void Destroy (Object o)
		{
			var g = o as GameObject;
			if (g)
				Host.pendingDestroy.Add(g);
		}

		public static void DestroyObject (Object o)
		{
			Destroy(o);
		}

		/// <summary>
		/// A Component passed in fails the cast here, unlike Unity, which clones its GameObject and
		/// returns the matching component.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			return ((GameObject)original).Copy();
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			return Instantiate((Object)original) as T;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		private bool activo = true;

		public Transform transform { get; private set; }
		public string tag = "Untagged";

		public GameObject (string name) : this(name, true)
		{
		}

		internal GameObject (string name, bool joinScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			inScene = joinScene;
			if (joinScene)
				Host.scene.Add(this);
		}

		public bool activeSelf { get { return activo; } }
		public bool active { get { return activo; } set { activo = value; } }

		public void SetActive (bool value)
		{
			activo = value;
		}

		public bool CompareTag (string t)
		{
			return tag == t;
		}

		public Component GetComponent (string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public void SendMessage (string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>Calls the method of that name, whatever its access, on every component.</summary>
		public void SendMessage (string methodName, object value)
		{
			if (!activo)
				return;
			bool received = false;
			foreach (var c in components.ToList())
				received |= Host.Call(c, methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			// Only the object's own active flag is checked here; Unity also skips objects under an
			// inactive parent.
			return Host.scene.FirstOrDefault(g => g.activo && g.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Host.scene.FirstOrDefault(g => g.activo && g.tag == tag);
		}

		/// <summary>The copy that Instantiate makes: joins the scene and is started before its first Update.</summary>
		internal GameObject Copy ()
		{
			var copy = new GameObject(name + "(Clone)") { tag = tag, activo = activo };
			copy.transform.localPosition = transform.position;
			copy.transform.localRotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			// Only this object's components are copied here and child objects are not, unlike
			// Unity's Instantiate, which copies the whole hierarchy.
			foreach (var c in components) {
				var k = (Component)c.Clone();
				k.gameObject = copy;
				k.started = false;
				copy.components.Add(k);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool alive { get { return gameObject; } }

		internal object Clone ()
		{
			return MemberwiseClone();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage (string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>The world position is the parent's position plus localPosition; rotation and scale are not composed.</summary>
	public class Transform : Component
	{
		private Transform padre;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return padre ? padre.position + localPosition : localPosition; }
			set { localPosition = padre ? value - padre.position : value; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform parent {
			get { return padre; }
			set {
				var world = position;
				padre = value;
				position = world;
			}
		}
	}
}
