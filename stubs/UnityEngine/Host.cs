// Stand-in for the game engine's host side (not the engine): keeps the live objects, runs the frame
// loop and sends the scripts their messages by name, as the engine does. The player (and the tests)
// build scenes, run frames and give touches, clicks and typed text through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine {
	public static class Host {
		public const float step = 0.02f;
		public static TextWriter output = Console.Out, errors = Console.Error;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static readonly List<GameObject> live = new List<GameObject>();
		public static readonly List<(string kind, string text, GUIStyle style)> drawn = new List<(string, string, GUIStyle)>();
		internal static string nextScene, click, typed;
		internal static double time;
		static int frame;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string invoke;
			public float every;
			public double wake;
			public int after;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		// A fresh engine with empty prefs, for a test.
		public static void Reset(int seed) {
			Clear();
			time = frame = 0;
			nextScene = click = typed = null;
			Random.source = new System.Random(seed);
			PlayerPrefs.values.Clear();
			File.Delete(PlayerPrefs.file);
			Advertisement.gameId = null;
		}

		static void Clear() {
			live.Clear();
			routines.Clear();
			started.Clear();
			touching.Clear();
			drawn.Clear();
		}

		// Builds a scene: its objects are all made before any of them runs Main.
		public static void Load(string name) {
			if (!scenes.TryGetValue(name, out var build)) {
				Print("unknown scene: " + name);
				return;
			}
			Clear();
			scene = name;
			Print("scene: " + name);
			build();
			foreach (var o in live.ToArray()) Begin(o);
		}

		public static GameObject Add(string name, string tag, float x, float y, params Component[] parts) {
			var o = Prefab(name, tag, parts);
			o.transform.position = new Vector3(x, y, 0);
			live.Add(o);
			return o;
		}

		// An object kept out of the scene, for Instantiate.
		public static GameObject Prefab(string name, string tag, params Component[] parts) {
			var o = new GameObject { name = name, tag = tag };
			foreach (var part in parts) {
				part.gameObject = o;
				o.components.Add(part);
			}
			return o;
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = Prefab(source.name + "(Clone)", source.tag, source.components.Select(c => c.Copy()).ToArray());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			live.Add(copy);
			Begin(copy);
			return original is GameObject ? copy : copy.transform;
		}

		// The scripts' top-level code, run as the object is made, even on a disabled script.
		static void Begin(GameObject o) {
			foreach (var script in o.components.OfType<MonoBehaviour>().ToArray()) Send(script, "Main");
		}

		public static void Run(double seconds) {
			for (int n = (int)Math.Round(seconds / step); n > 0; n--) Frame();
		}

		public static void Touch(Vector2 point) {
			Input.touch = new Touch { position = point, phase = TouchPhase.Began };
			Frame();
			Input.touch = null;
		}

		// Touches the first live object whose name or tag is given; null when there is none.
		public static GameObject Tap(string nameOrTag) {
			var o = live.Find(x => x.name == nameOrTag || x.tag == nameOrTag);
			if (o != null) Touch(o.transform.position);
			return o;
		}

		// Presses the first button drawn in the frame whose trimmed text starts with the given text.
		public static bool Click(string text) {
			click = text;
			Frame();
			bool pressed = click == null;
			click = null;
			return pressed;
		}

		public static void Type(string text) {
			typed = text;
			Frame();
			typed = null;
		}

		public static void Frame() {
			Time.deltaTime = step;
			foreach (var script in Scripts(false)) {
				if (started.Add(script) && Send(script, "Start") is IEnumerator body) StartCoroutine(script, body);
			}
			Each("FixedUpdate");
			Move();
			Each("Update");
			foreach (var r in routines.ToArray()) {
				if (r.after >= frame || time + 1e-6 < r.wake) continue;
				if (r.invoke == null) {
					Resume(r);
					continue;
				}
				Send(r.owner, r.invoke);
				r.wake += r.every;
			}
			bool input = click != null || typed != null;
			drawn.Clear();
			Each("OnGUI");
			if (input) {
				// As the engine does, OnGUI runs again to repaint after the input event.
				string unpressed = click, text = typed;
				click = typed = null;
				drawn.Clear();
				Each("OnGUI");
				click = unpressed;
				typed = text;
			}
			foreach (var o in live.Where(o => o.destroyAt <= time + 1e-6).ToArray()) {
				live.Remove(o);
				routines.RemoveAll(r => r.owner.gameObject == o);
			}
			frame++;
			time += step;
			if (nextScene != null) {
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
		}

		// Enabled scripts, in the order of their objects and components.
		static List<MonoBehaviour> Scripts(bool startedOnly) {
			return live.SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(s => s.enabled && (!startedOnly || started.Contains(s))).ToList();
		}

		static void Each(string message) {
			foreach (var script in Scripts(true)) Send(script, message);
		}

		// Gravity and velocity move the bodies; two boxes that start to overlap, one of them with a
		// body, both hear of it.
		static void Move() {
			foreach (var body in live.Select(o => o.rigidbody2D).Where(b => b != null)) {
				body.velocity.y -= 9.81f * body.gravityScale * step;
				body.transform.position.x += body.velocity.x * step;
				body.transform.position.y += body.velocity.y * step;
			}
			var boxes = live.Select(o => (Collider2D)o.GetComponent(typeof(Collider2D))).Where(c => c != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					GameObject a = boxes[i].gameObject, b = boxes[j].gameObject;
					if (a.rigidbody2D == null && b.rigidbody2D == null || !boxes[i].Holds(b.transform.position, boxes[j].size)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Meet(a, b);
					Meet(b, a);
				}
			}
			touching = now;
		}

		static void Meet(GameObject o, GameObject other) {
			foreach (var script in o.components.OfType<MonoBehaviour>().Where(s => s.enabled && started.Contains(s)).ToArray()) {
				Send(script, "OnCollisionEnter2D", new Collision2D { gameObject = other });
			}
		}

		// Calls the message by name, public or not; an exception is reported and the loop goes on.
		static object Send(MonoBehaviour script, string message, params object[] args) {
			var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			try {
				return method.Invoke(script, args);
			} catch (TargetInvocationException e) {
				Report(script, e.InnerException);
				return null;
			}
		}

		static void Report(MonoBehaviour script, Exception e) {
			errors.WriteLine("error in " + script.GetType().Name + ": " + e.GetType().Name + ": " + e.Message);
		}

		// Runs the coroutine to its first yield now, and on from there on game time.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Resume(new Routine { owner = owner, body = body });
		}

		static void Resume(Routine r) {
			routines.Remove(r);
			try {
				if (!r.body.MoveNext()) return;
			} catch (Exception e) {
				Report(r.owner, e);
				return;
			}
			r.wake = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			r.after = frame;
			routines.Add(r);
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate) {
			routines.Add(new Routine { owner = owner, invoke = method, every = rate, wake = time + delay, after = frame });
		}

		internal static void Print(string line) {
			output.WriteLine(line);
		}
	}
}
