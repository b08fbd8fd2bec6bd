// The scenes that the scripts load by name, each built in code with just the objects, tags,
// components and inspector values that its scripts read. No art: a clip is an empty AudioClip
// named after its field.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Each entry builds a scene when Host.Load calls it after clearing the old one: Host.Add puts
	/// an object in the scene at a position, while Host.Prefab makes one kept out of it, to be
	/// copied by Instantiate.
	/// </summary>
	public static readonly Dictionary<string, Action> all = new Dictionary<string, Action> {
		["Logo"] = () => Host.Add("logo", "", 0, 0, new logoLoad(), new adInit()),
		["MainMenu"] = () => {
			// The camera object carries the scene's script and a music source whose clip has the
			// same name as the script's startSong field.
			Camera(new startMenu { guiInstance = new GUIStyle(), guiInstance2 = new GUIStyle(), startSong = Clip("startSong") }, Music("startSong"));
			Host.Add("logo", "", 0, 0, new destroyLogo());
		},
		["Options"] = () => Camera(new Options { guiInstance = new GUIStyle(), startSong = Clip("startSong") }, Music("startSong")),
		["Credits"] = () => Camera(new Credits { guiInstance = new GUIStyle(), startSong = Clip("startSong") }, Music("startSong")),
		["HighScore"] = () => Camera(new highScores { guiInstance = new GUIStyle(), startSong = Clip("startSong") }, Music("startSong")),
		["Advert"] = () => Host.Add("advert", "", 0, 0, new showAd()),
		["Advert2"] = () => Host.Add("advert", "", 0, 0, new showAd2()),
		["Level1"] = () => Level("sound1"),
		["Level2"] = () => Level("sound2"),
		["Level3"] = () => Level("sound3"),
		["Level4"] = () => Level("sound4"),
		["Level5"] = () => Level("sound5"),
		["Swarm"] = () => Camera(new swarmScript {
			brick = Wasp("waspTemp", new waspAN()).transform, brick2 = Wasp("redwaspTemp", new redwaspAN()).transform,
			squishPrefab = Squish(), instanceGui = new GUIStyle(), instanceGui2 = new GUIStyle(), instanceGui3 = new GUIStyle(), instanceGui4 = new GUIStyle(),
			startSong = Clip("startSong"), startSong2 = Clip("startSong2"), startSong3 = Clip("startSong3"), startSong4 = Clip("startSong4"), startSong5 = Clip("startSong5"),
		}, new AudioSource(), new guiscript { enabled = false }),
	};

	// Levels 2 to 6 are wired alike; the level itself comes from prefs. Wasps fly in the middle,
	// the nests hang above them and the top edge that butterflies reach is above the nests.
	static void Level(string song) {
		// One skin serves both butterMove and guiscript's skinGui; GetStyle keeps one style per
		// name, so both scripts see the same style objects.
		var skin = new GUISkin();
		// The butterfly stays a prefab, not a scene object; startScript reaches it through brick3.
		var butterfly = Host.Prefab("butterfly", "butter",
			new butterMove { skin = skin, buttertextPrefab = Host.Prefab("buttertext", ""), timetextPrefab = Host.Prefab("timetext", ""), waspUp = Clip("waspUp") },
			new Animator(), new AudioSource(), Box(2, 2), new Rigidbody2D { gravityScale = 0, mass = 0.3f });
		// swarmScript is disabled here, so Host sends it Main but never Start, Update or OnGUI.
		Camera(new guiscript { guiInstance = new GUIStyle(), skinGui = skin, skin2Gui = new GUISkin(), textPrefab = Host.Prefab("text", ""), buttertextPrefab = Host.Prefab("buttertext", "") },
			new startScript { brick = Wasp("waspTemp", new waspAN()).transform, brick3 = butterfly.transform },
			new countdownTime(), new toucJS { squishPrefab = Squish() }, new nestScript { nestHit = Clip("nestHit") },
			Music(song), new swarmScript { enabled = false });
		// Four nests at x -9, -3, 3 and 9 and y 19, each named after its tag, so a tap by either
		// finds it.
		foreach (var (tag, x) in new[] { ("nest", -9f), ("nest2", -3f), ("nest3", 3f), ("nest4", 9f) }) {
			Host.Add(tag, tag, x, 19, new Animator(), new AudioSource(), Box(3, 3), new Rigidbody2D { gravityScale = 0 });
		}
		// The box is 1000 wide, so any x meets it; a 2 by 2 butterfly overlaps it when its centre
		// is within 2 of y 25, above 23. topScreen has no body, but the butterfly has one, so the
		// meeting counts.
		Host.Add("topScreen", "topScreen", 0, 25, Box(1000, 2), new butterSound { butterUp = Clip("butterUp") }, new AudioSource());
		Host.Add("background", "", 0, 0, new backgroundChanger { brick = Cloud(), brick2 = Cloud(), brick3 = Cloud(), brick5 = Cloud() });
		Host.Add("sun", "", 14, 22, new sunmovement());
	}

	static void Camera(params Component[] parts) {
		Host.Add("mainCamera", "MainCamera", 0, 0, parts);
	}

	static GameObject Wasp(string tag, MonoBehaviour turner) {
		// The teleport bounds are x -9 to 11 and y -16 to 16; with gravityScale 0, a wasp moves
		// only by its velocity.
		return Host.Prefab("wasp", tag, new waspMovement(), new teleport { minX = -9, maxX = 11, minY = -16, maxY = 16 }, turner,
			new waspDestroy(), new waspSound { bd = Clip("bd") }, new Animator(), new AudioSource(), Box(2, 2), new Rigidbody2D { gravityScale = 0 });
	}

	static GameObject Squish() {
		return Host.Prefab("squish", "", new squishSound { af = Clip("af") }, new AudioSource());
	}

	static GameObject Cloud() {
		// Clouds have no collider, so taps and raycasts pass through them.
		return Host.Prefab("cloud", "", new cloudmovement { minX = -35 }, new Rigidbody2D { gravityScale = 0 });
	}

	static Collider2D Box(float width, float height) {
		// Size is the full width and height; Holds compares doubled distances from the centre
		// against it.
		return new Collider2D { size = new Vector2(width, height) };
	}

	static AudioSource Music(string clip) {
		return new AudioSource { clip = Clip(clip) };
	}

	static AudioClip Clip(string name) {
		// A clip is only a name, which AudioSource prints as "sound: name".
		return new AudioClip { name = name };
	}
}
