/*
 * Drives the player's scenes through Host with xUnit, then checks prefs, drawn GUI text, printed
 * lines and live objects after runs of game time, taps, clicks and typed text. Game's constructor
 * resets the static engine with seed 7 and gives it the player's scenes and string writers, so
 * each test starts with empty prefs and the same random sequence. Play writes the prefs a level
 * reads before loading it, since the scene's scripts read them as they start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh engine with empty prefs and the player's scenes.
public class Game {
	/// <summary>
	/// Scripts' exceptions are caught by Host and written to errors, so tests that assert it is
	/// empty catch failures the frame loop would hide.
	/// </summary>
	protected readonly StringWriter printed = new StringWriter(), errors = new StringWriter();

	public Game() {
		Host.Reset(7);
		Host.scenes = Scenes.all;
		Host.output = printed;
		Host.errors = errors;
	}

	protected static bool Drawn(string text) => Host.drawn.Any(d => d.text == text);
	protected static int Count(string tag) => Host.live.Count(o => o.tag == tag);
	/// <summary>
	/// The scene scripts sit on the object named mainCamera; the first component of the type is
	/// returned, so Script&lt;AudioSource&gt; is that object's one music source.
	/// </summary>
	protected static T Script<T>() where T : Component => (T)GameObject.Find("mainCamera").GetComponent(typeof(T));

	// Loads a level scene with the run's prefs as "Next Level!" leaves them.
	protected static void Play(string scene, int level, int wasps, int time, int butterflies = 0, int healthcheck = 1, int score = 0) {
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("WaspCount", wasps);
		PlayerPrefs.SetInt("Time", time);
		PlayerPrefs.SetInt("ButterCount", butterflies);
		PlayerPrefs.SetInt("healthcheck", healthcheck);
		PlayerPrefs.SetInt("Score", score);
		// Four, to match the four nests that Scenes.Level adds.
		PlayerPrefs.SetInt("NestTotal", 4);
		Host.Load(scene);
	}
}

public class JobTests : Game {
	[Fact]
	public void LogoResetsTheRunAndOpensTheMenu() {
		PlayerPrefs.SetInt("Level", 5);
		Host.Load("Logo");
		// Between 3.9 and 4.1 seconds the scene switches; Load runs at the end of the frame that
		// asks for it.
		Host.Run(3.9);
		Assert.Equal("Logo", Host.scene);
		Host.Run(0.2);
		Assert.Equal("MainMenu", Host.scene);
		var keys = new[] { "Level", "Time", "WaspCount", "ButterCount", "Score", "healthcheck", "NestTotal" };
		// Level 5, set before the load, comes back as 2, so Logo overwrites the run's prefs rather
		// than keeping them.
		Assert.Equal(new[] { 2, 20, 20, 1, 0, 0, 4 }, keys.Select(PlayerPrefs.GetInt));
		Assert.True(Advertisement.isReady());
	}

	[Fact]
	public void MainMenuOpensEachScene() {
		foreach (var (button, scene) in new[] { ("Play", "Level1"), ("Swarm", "Swarm"), ("High Scores", "HighScore"), ("Options", "Options"), ("Credits", "Credits") }) {
			Host.Load("MainMenu");
			// True only when a button drawn in that frame took the click; the asked-for scene
			// loads at the end of that same frame.
			Assert.True(Host.Click(button));
			Assert.Equal(scene, Host.scene);
		}
		Assert.Contains("sound: startSong (loop)", printed.ToString());
		Host.Load("MainMenu");
		Host.Run(4.9);
		Assert.True(Drawn("Day of the Wasp"));
		Assert.NotNull(GameObject.Find("logo"));
		Host.Run(0.2);
		Assert.Null(GameObject.Find("logo"));
	}

	[Fact]
	public void OptionsFlipSoundAndVibrate() {
		Host.Load("Options");
		Host.Click("Sound = On");
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
		Assert.False(Script<AudioSource>().enabled);
		// Drawn compares exact text, leading space included, while Click trims the button text
		// before matching.
		Assert.True(Drawn(" Sound = Off"));
		Host.Click("Sound = Off");
		Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
		Assert.True(Script<AudioSource>().enabled);
		Assert.EndsWith("sound: startSong (loop)", printed.ToString().Trim());
		Host.Click("Vibrate = On");
		Assert.Equal(1, PlayerPrefs.GetInt("vibrateOff"));
		Host.Click("Vibrate = Off");
		Assert.Equal(0, PlayerPrefs.GetInt("vibrateOff"));
		Host.Click("Back");
		Assert.Equal("MainMenu", Host.scene);
	}

	[Fact]
	public void CreditsShowTheirLines() {
		Host.Load("Credits");
		// One frame is needed: Load only sends Main, and Start and OnGUI come in the first frame.
		Host.Run(0.02);
		Assert.True(Drawn("No Frills Cumbia - Kevin MacLeod"));
		Assert.Contains("sound: startSong (loop)", printed.ToString());
		Host.Click("Back");
		Assert.Equal("MainMenu", Host.scene);
	}

	[Fact]
	public void HighScoresShowBothTables() {
		PlayerPrefs.SetInt("Hscore2", 800);
		PlayerPrefs.SetString("name2", "Bo");
		PlayerPrefs.SetInt("Sscore1", 42);
		PlayerPrefs.SetString("sname1", "Cy");
		Host.Load("HighScore");
		Host.Run(0.02);
		Assert.Equal(new[] { "Normal", "Swarm", "0", "", "800", "Bo", "0", "", "42", "Cy", "0", "", "0", "" },
			Host.drawn.Where(d => d.kind == "label").Skip(1).Select(d => d.text));
		Host.Click("Back");
		Assert.Equal("MainMenu", Host.scene);
	}

	[Fact]
	public void PlayingWaitsForTheInstructionsThenTapsScore() {
		Play("Level1", 2, 20, 20, butterflies: 1, healthcheck: 0);
		Host.Run(2);
		Assert.Equal(0, Count("waspTemp"));
		Assert.True(Drawn("Time: 20"));
		Assert.True(Host.Click("Kill"));
		Host.Run(2.1);
		Assert.Equal(3, Count("waspTemp"));
		Host.Tap("waspTemp");
		// One kill shows 10 points and drops the wasp count from 20 to 19.
		Assert.True(Drawn("10") && Drawn("Wasps: 19") && Drawn("Time: 17"));
		Assert.Equal(2, Count("waspTemp"));
		Assert.Contains("vibrate\nsound: af", printed.ToString());
		Host.Run(3);
		Host.Tap("butter");
		Host.Run(0.2);
		Assert.Equal(0, Count("butter"));
		Assert.Equal(-40, Script<guiscript>().score);
	}

	[Fact]
	public void ClearedLevelAddsTimeTimesScoreAndLeadsOn() {
		Play("Level1", 2, 2, 20, score: 100);
		Host.Run(2.1);
		Host.Tap("waspTemp");
		Host.Tap("waspTemp");
		var gui = Script<guiscript>();
		// Two kills give a level score of 20, so with timeDisplay 18 the saved Score would be 100
		// + 20 * 18 = 460.
		Assert.Equal(100 + 20 * gui.timeDisplay, PlayerPrefs.GetInt("Score"));
		Assert.True(Drawn("Level Score: 20") && Drawn("Time x Score: " + 20 * gui.timeDisplay) && Drawn("Well Done!"));
		Host.Click("Next Level!");
		Assert.Equal("Level2", Host.scene);
		// Next Level! takes Level from 2 to 3 and WaspCount and Time from 20 to 30.
		Assert.Equal(new[] { 3, 30, 30, 1 }, new[] { "Level", "WaspCount", "Time", "ButterCount" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void TimeOutClearsTheWaspsAndStopsSpawning() {
		Play("Level1", 2, 20, 2);
		Host.Run(1.6);
		Assert.Equal(2, Count("waspTemp"));
		Host.Run(0.5);
		Assert.True(Drawn("Bad Luck!") && Drawn("Score: 0") && Drawn("Retry?") && Drawn("Back"));
		Host.Run(1);
		Assert.Equal(0, Count("waspTemp"));
		Host.Click("Back");
		Assert.Equal("Advert", Host.scene);
	}

	[Fact]
	public void FallenNestsStopTheWaveAndTheWaspsLeftEndIt() {
		Play("Level1", 2, 20, 30, butterflies: 1);
		Host.Run(5.1);
		Assert.Equal(1, Count("butter"));
		foreach (var nest in new[] { "nest", "nest2", "nest3", "nest4" }) {
			// Each Tap runs one frame, so every nest gets 15 hits over 15 frames.
			for (int i = 0; i < 15; i++) Host.Tap(nest);
		}
		Host.Run(1);
		Assert.Equal(0, Host.live.Count(o => o.tag.StartsWith("nest")));
		// No box holds this point: the nests span y 17.5 to 20.5 and topScreen 24 to 26, so the
		// touch misses.
		Host.Touch(new Vector2(0, 22));
		int left = Count("waspTemp");
		Host.Run(1);
		// The count holds for a second, so with the nests down no new wasps come.
		Assert.Equal(left, Count("waspTemp"));
		Assert.True(Drawn("Wasps: " + left));
		while (Count("waspTemp") > 0) Host.Tap("waspTemp");
		Assert.True(Drawn("Well Done!"));
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void ButterflyLeftAloneReachesTheTopForTenSeconds() {
		Play("Level1", 3, 1, 30, butterflies: 1);
		var timer = Script<countdownTime>();
		// At most 1500 frames, 30 seconds, or until butterUp is printed.
		for (int frame = 0; frame < 1500 && !printed.ToString().Contains("sound: butterUp"); frame++) {
			float before = timer.myTimer;
			Host.Run(0.02);
			// A rise in the timer must be 10 less the 0.02 the countdown takes off in that frame,
			// to three decimals.
			if (timer.myTimer > before) Assert.Equal(before + 10 - 0.02, timer.myTimer, 3);
		}
		Assert.True(timer.myTimer > 10);
		Assert.Contains("sound: waspUp", printed.ToString());
		Assert.NotNull(GameObject.Find("buttertext(Clone)"));
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void FinalLevelHighScoreIsSubmitted() {
		PlayerPrefs.SetInt("Hscore1", 90000);
		PlayerPrefs.SetString("name1", "Al");
		PlayerPrefs.SetInt("Hscore2", 1000);
		PlayerPrefs.SetString("name2", "Bo");
		Play("Level5", 6, 1, 30, score: 5000);
		Host.Run(1.1);
		Host.Tap("waspTemp");
		int total = Script<guiscript>().totalscore;
		Host.Type("Di");
		Assert.True(Drawn("Di"));
		Assert.True(Host.Click("Submit score"));
		// A total between 90000 and 1000 lands in second place, and Bo's 1000 moves down to third.
		Assert.Equal(new[] { 90000, total, 1000 }, new[] { "Hscore1", "Hscore2", "Hscore3" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(new[] { "Al", "Di", "Bo" }, new[] { "name1", "name2", "name3" }.Select(PlayerPrefs.GetString));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
		Assert.Equal("Advert2", Host.scene);
	}

	[Fact]
	public void SwarmRunsOutAndSavesTheSecondsSurvived() {
		Host.Load("Swarm");
		Host.Run(1.1);
		var swarm = Script<swarmScript>();
		float before = swarm.myTimer;
		Host.Tap("waspTemp");
		// One kill adds 0.48 seconds to the swarm timer.
		Assert.Equal(before + 0.48f, swarm.myTimer, 3);
		Assert.Same(swarm.instanceGui4, Host.drawn[0].style);
		Host.Touch(new Vector2(0, 22));
		Host.Run(4);
		Assert.Equal(1, Count("redwaspTemp"));
		Host.Run(3);
		Assert.Equal(0, Count("redwaspTemp"));
		Host.Run(3.5);
		Assert.True(swarm.myTimer <= 0);
		Assert.Equal(0, Count("waspTemp"));
		Assert.True(Drawn("You survived for: ") && Drawn(swarm.scoreTimer.ToString()));
		Host.Type("Ann");
		Host.Click("Submit score");
		Assert.Equal(swarm.scoreTimer, PlayerPrefs.GetInt("Sscore1"));
		Assert.Equal("Ann", PlayerPrefs.GetString("sname1"));
		Assert.Equal("Advert2", Host.scene);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void AdvertsShowAnAdThenMoveOn() {
		Host.Load("Advert");
		Host.Run(5.1);
		Assert.Equal("MainMenu", Host.scene);
		// After Reset the ad service has no game id, so isReady is false and the advert scene
		// moves on without showing one.
		Assert.DoesNotContain("ad shown", printed.ToString());
		// Loading Logo starts the ad service, which Advert2 then finds ready.
		Host.Load("Logo");
		Host.Run(0.1);
		Host.Load("Advert2");
		Host.Run(4.9);
		Assert.Equal("Advert2", Host.scene);
		Host.Run(0.2);
		Assert.Contains("ad shown\nscene: HighScore", printed.ToString());
	}

	[Fact]
	public void SceneryAndCreaturesMove() {
		Play("Level1", 2, 20, 20);
		Host.Run(1.1);
		var clouds = Host.live.Where(o => o.name == "cloud(Clone)").ToList();
		Assert.InRange(clouds.Count, 1, 2);
		Assert.True(clouds[0].rigidbody2D.velocity.x < 0);
		Assert.Equal(22, GameObject.Find("sun").transform.rotation.angle, 0);
		var wasp = GameObject.FindGameObjectWithTag("waspTemp");
		var turns = ((Animator)wasp.GetComponent(typeof(Animator))).bools;
		Assert.NotEqual(turns["Left"], turns["Right"]);
		Assert.NotEqual(0, wasp.rigidbody2D.velocity.x);
		Assert.Contains("sound: bd", printed.ToString());
		clouds[0].transform.position.x = -36;
		wasp.transform.position.x = 12;
		Host.Run(0.02);
		// A cloud past minX -35 comes back at 35, and a wasp past maxX 11 comes back at minX -9.
		Assert.Equal(35, clouds[0].transform.position.x, 0);
		Assert.Equal(-9, wasp.transform.position.x, 0);
	}
}
