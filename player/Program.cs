// The start: a text-mode player that does the engine's part. It builds the scene Logo, runs the
// game at 50 frames a second of game time and takes one typed command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program {
	static void Main() {
		// Host.scenes must be filled before Load; with no builder for the name, Load only prints
		// "unknown scene" and returns.
		Host.scenes = Scenes.all;
		Host.Load("Logo");
		string line;
		// The loop ends at end of input or on "quit"; a blank line matches no branch and is
		// skipped silently.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			// Splitting at the first space only keeps the rest whole, so "click High Scores"
			// passes "High Scores" as one argument.
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			string[] point = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A "wait" whose argument is not a number falls through to "unknown command".
			if (words[0] == "wait" && double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) {
				Host.Run(seconds);
			} else if (words[0] == "click" && arg != "") {
				if (!Host.Click(arg)) Console.WriteLine("no button " + arg);
			} else if (words[0] == "type") {
				Host.Type(arg);
			} else if (words[0] == "tap" && point.Length == 2 && float.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
				&& float.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) {
				Host.Touch(new Vector2(x, y));
			} else if (words[0] == "tap" && arg != "") {
				if (Host.Tap(arg) == null) Console.WriteLine("nothing named " + arg);
			} else if (words[0] == "look") {
				Look();
			} else if (line.Trim() != "") {
				Console.WriteLine("unknown command: " + line.Trim());
			}
		}
	}

	static void Look() {
		foreach (var (kind, text, _) in Host.drawn) {
			// Labels with empty text are left out; buttons and fields print even when empty.
			if (kind != "label" || text != "") Console.WriteLine(kind + ": " + text);
		}
		foreach (var o in Host.live) {
			string tag = o.tag == "" ? "" : " [" + o.tag + "]";
			// The angle prints as whole degrees, so 22.4 shows as 22.
			string turn = o.transform.rotation.angle == 0 ? "" : ", turned " + o.transform.rotation.angle.ToString("0", CultureInfo.InvariantCulture) + " degrees";
			var anim = (Animator)o.GetComponent(typeof(Animator));
			string bools = anim == null ? "" : string.Concat(anim.bools.Where(b => b.Value).Select(b => ", " + b.Key));
			Console.WriteLine(FormattableString.Invariant($"object {o.name}{tag} at {o.transform.position.x:0.0}, {o.transform.position.y:0.0}{turn}{bools}"));
		}
	}
}
