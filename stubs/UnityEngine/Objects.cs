// Stand-in for the Unity engine: the objects and components the scripts use. Nothing is drawn and
// no physics runs; the host sends the collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			// Unlike Unity, which destroys at the end of the frame and can remove a single
			// component, this stub takes a GameObject out of the scene at once and does nothing
			// when given a component.
			Engine.scene.Remove (obj as GameObject);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in original.GetComponents<Component> ())
				if (!(c is Transform))
					copy.Add (c.Copy ());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = Add (new Transform ());
			Engine.scene.Add (this);
		}

		public void SetActive (bool value)
		{
			// Only the flag changes, with no OnEnable or OnDisable as Unity would call; the frame
			// loop reads activeSelf alone, so children of a hidden parent still run here.
			activeSelf = value;
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public T GetComponent<T> ()
		{
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return Add (new T ());
		}

		internal T Add<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			var behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				behaviour.started = false;
				behaviour.Call ("Awake");
			}
			return component;
		}

		/// <summary>
		/// Calls the method, public or not, on each script of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (var b in GetComponents<MonoBehaviour> ())
				received |= b.Call (methodName, value);
			if (!received)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Method (methodName).Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (this, routine);
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		// The script's own method of that name, public or not.
		MethodInfo Method (string methodName)
		{
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		// Logs what a script throws and goes on, as the engine does; false when there is no such method.
		internal bool Call (string methodName, object value = null)
		{
			var method = Method (methodName);
			if (method == null)
				return false;
			try {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
			return true;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Unlike Unity, setting this does not make the child move with its parent; only FindChild
		/// reads it.
		/// </summary>
		public Transform parent;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public Transform FindChild (string name)
		{
			return Engine.scene.Find (g => g.transform.parent == this && g.name == name)?.transform;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play (string animation)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	/// <summary>
	/// A perspective camera with a 60 degree vertical field of view on an 800 x 600 screen.
	/// </summary>
	public class Camera : Behaviour
	{
		const float width = 800, height = 600;

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			float half = position.z * MathF.Tan (MathF.PI / 6);
			var local = new Vector3 ((position.x / width * 2 - 1) * half * width / height, (position.y / height * 2 - 1) * half, position.z);
			return transform.position + transform.rotation * local;
		}
	}
}
