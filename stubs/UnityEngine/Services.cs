// Stand-in for the game engine's GUI, sound, animation, prefs and utility classes (not the engine):
// only the members that the game's scripts call. What they draw, play or print goes through Host.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName) {
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}

	// Immediate mode: each call is recorded for the frame; a pending click or typed text answers it.
	public static class GUI {
		public static int depth;

		public static void Label(Rect position, string text, GUIStyle style) {
			Host.drawn.Add(("label", text, style));
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			Host.drawn.Add(("button", text, style));
			if (Host.click == null || !text.Trim().StartsWith(Host.click, System.StringComparison.OrdinalIgnoreCase)) return false;
			Host.click = null;
			return true;
		}

		public static string TextField(Rect position, string text, GUIStyle style) {
			text = Host.typed ?? text;
			Host.drawn.Add(("field", text, style));
			return text;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;

		public void Play() {
			Host.Print("sound: " + clip?.name + (loop ? " (loop)" : ""));
		}

		public void PlayOneShot(AudioClip clip) {
			Host.Print("sound: " + clip?.name);
		}
	}

	public class Animator : Behaviour {
		public string state;
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void Play(string stateName) {
			state = stateName;
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		internal override Component Copy() {
			var copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public class Sprite : Object {
	}

	// Kept as key=value lines in one plain text file in the working directory.
	public static class PlayerPrefs {
		internal const string file = "prefs.txt";
		internal static readonly Dictionary<string, string> values = File.Exists(file)
			? File.ReadAllLines(file).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1))
			: new Dictionary<string, string>();

		public static int GetInt(string key) {
			return values.TryGetValue(key, out var v) && int.TryParse(v, out var n) ? n : 0;
		}

		public static string GetString(string key) {
			return values.TryGetValue(key, out var v) ? v : "";
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		internal static System.Random source = new System.Random();

		public static int Range(int min, int max) {
			return source.Next(min, max);
		}

		// Both bounds can come out; a min above the max works the same way.
		public static float Range(float min, float max) {
			return min + (max - min) * (source.Next(16777217) / 16777216f);
		}
	}

	public static class Screen {
		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) {
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Host.Print("log: " + message);
		}
	}

	public static class Handheld {
		public static void Vibrate() {
			Host.Print("vibrate");
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Host.nextScene = name;
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	// Sends nothing: no run may call the fixed address in the code, so no reply ever comes.
	public class Ping {
		public int time = -1;

		public Ping(string address) {
		}
	}
}
