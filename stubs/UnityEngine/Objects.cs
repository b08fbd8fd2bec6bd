// Stand-in for the game engine's objects and maths (not the engine): only the members that the
// game's scripts call, doing the work they rely on. The frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Host.Instantiate(original, position, rotation);
		}

		/// <summary>
		/// Anything other than a GameObject is ignored in this stub, unlike Unity, where destroying
		/// a component removes that component from its object.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) {
			if (obj is GameObject o) o.destroyAt = Math.Min(o.destroyAt, Host.time + t);
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// New objects get an empty tag in this stub, where Unity tags them "Untagged".
		/// </summary>
		public string tag = "";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal double destroyAt = double.PositiveInfinity;

		public GameObject() {
			transform = new Transform { gameObject = this };
		}

		public GameObject gameObject => this;
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Rigidbody2D rigidbody2D => (Rigidbody2D)GetComponent(typeof(Rigidbody2D));

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name) {
			return Host.live.Find(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.live.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => gameObject.audio;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		// A clone's own copy of this component's fields.
		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) {
			Host.StartCoroutine(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Host.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		// A 2D game: only the turn about z is kept.
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation = new Quaternion(rotation.angle + zAngle);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public static Vector2 operator *(float d, Vector2 v) => new Vector2(d * v.x, d * v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Only the turn about z, in degrees.
	public struct Quaternion {
		public readonly float angle;

		public Quaternion(float angle) {
			this.angle = angle;
		}

		public static Quaternion identity => new Quaternion(0);
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
