/*
 * Checks the game rules by driving scenes through Host and then reading PlayerPrefs and the public
 * fields of scene scripts. Each test sets up a scene with Play or Host.Load, advances time with
 * Host.Run, and acts through Tap and Click. Scores and Names read a whole three-entry table at
 * once so it can be compared as an array. The nest and sound tests also inspect the inherited
 * printed text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Game {
	/// <summary>
	/// Builds the keys key+"1" through key+"3", so Scores("Hscore") reads Hscore1, Hscore2 and
	/// Hscore3 in rank order.
	/// </summary>
	static int[] Scores(string key) => new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetInt(key + i)).ToArray();
	static string[] Names(string key) => new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString(key + i)).ToArray();

	[Fact]
	public void NormalTableShiftsLowerEntriesWithTheirNames() {
		Play("Level5", 6, 1, 30);
		var gui = Script<guiscript>();
		gui.highScore(500, "A");
		gui.highScore(300, "B");
		gui.highScore(400, "C");
		// After 500, 300 and 400 the table is 500/400/300, and 900 pushes every entry down,
		// dropping 300 together with B.
		gui.highScore(900, "D");
		Assert.Equal(new[] { 900, 500, 400 }, Scores("Hscore"));
		Assert.Equal(new[] { "D", "A", "C" }, Names("name"));
		// 450 lands between 500 and 400 and pushes C out, while 100 is below third place and
		// changes nothing.
		gui.highScore(450, "E");
		gui.highScore(100, "F");
		Assert.Equal(new[] { 900, 500, 450 }, Scores("Hscore"));
		Assert.Equal(new[] { "D", "A", "E" }, Names("name"));
	}

	[Fact]
	public void SwarmTableRefusesThePlaceholderAndKeepsEqualScores() {
		Host.Load("Swarm");
		Host.Run(10.1);
		Assert.True(Host.Click("Submit score"));
		Assert.Equal("Swarm", Host.scene);
		// The scene is still Swarm and Sscore1 is still 0, so the click stored nothing.
		Assert.Equal(0, PlayerPrefs.GetInt("Sscore1"));
		var swarm = Script<swarmScript>();
		swarm.swarmScore("A", 9);
		swarm.swarmScore("C", 7);
		swarm.swarmScore("B", 8);
		// D ties C at 7 but does not displace it, so the earlier entry keeps third place.
		swarm.swarmScore("D", 7);
		Assert.Equal(new[] { 9, 8, 7 }, Scores("Sscore"));
		Assert.Equal(new[] { "A", "B", "C" }, Names("sname"));
	}

	[Fact]
	public void CompletedLevelIsAddedOnceAndRetryTakesItBack() {
		Play("Level1", 2, 1, 20, score: 100);
		Host.Run(1.1);
		Host.Tap("waspTemp");
		Host.Run(1);
		// The expected total is the starting 100 plus ten times the displayed time.
		Assert.Equal(100 + 10 * Script<guiscript>().timeDisplay, PlayerPrefs.GetInt("Score"));
		Host.Click("Retry?");
		Assert.Equal(100, PlayerPrefs.GetInt("Score"));
		Assert.Equal("Level1", Host.scene);
	}

	[Fact]
	public void NextLevelSetsUpEachLevel() {
		var next = new[] {
			("Level2", 3, "Level3", new[] { 4, 30, 25, 1 }),
			("Level3", 4, "Level4", new[] { 5, 40, 25, 2 }),
			("Level4", 5, "Level5", new[] { 6, 100, 30, 0 }),
		};
		foreach (var (scene, level, nextScene, prefs) in next) {
			Play(scene, level, 1, 30);
			Host.Run(1.1);
			Host.Tap("waspTemp");
			Host.Click("Next Level!");
			Assert.Equal(nextScene, Host.scene);
			// Each prefs array holds the expected Level, WaspCount, Time and ButterCount, in that
			// order.
			Assert.Equal(prefs, new[] { "Level", "WaspCount", "Time", "ButterCount" }.Select(PlayerPrefs.GetInt));
		}
	}

	[Fact]
	public void NestTakesFifteenTapsAndFallsOnce() {
		Play("Level1", 2, 20, 20);
		var nests = Script<nestScript>();
		for (int i = 0; i < 14; i++) Host.Tap("nest4");
		Assert.Equal(0, nests.nest4.rigidbody2D.gravityScale);
		Assert.True(nests.anim4.bools["Hit"]);
		Host.Tap("nest4");
		Assert.Equal(5, nests.nest4.rigidbody2D.gravityScale);
		Assert.Equal(3, nests.nestTotal);
		// Counting printed lines before the extra tap shows that a fallen nest gives no further
		// output.
		int sounds = printed.ToString().Split('\n').Length;
		Host.Tap("nest4");
		Assert.Equal(3, nests.nestTotal);
		Assert.Equal(sounds, printed.ToString().Split('\n').Length);
		Host.Run(1);
		Assert.Null(GameObject.FindGameObjectWithTag("nest4"));
	}

	[Fact]
	public void ButterflyTakesSevenWaspHits() {
		Play("Level1", 3, 1, 30, butterflies: 1);
		Host.Run(5.1);
		var butterfly = GameObject.FindGameObjectWithTag("butter");
		var wasp = GameObject.FindGameObjectWithTag("waspTemp");
		for (int hit = 1; hit <= 7; hit++) {
			Assert.NotNull(GameObject.FindGameObjectWithTag("butter"));
			// Moving the wasp onto the butterfly and then 5 units above it makes each of the seven
			// passes a separate contact.
			wasp.transform.position = butterfly.transform.position;
			Host.Run(0.02);
			wasp.transform.position = new Vector3(butterfly.transform.position.x, butterfly.transform.position.y + 5, 0);
			Host.Run(0.02);
		}
		Assert.Equal("redwasphitanim", ((Animator)butterfly.GetComponent(typeof(Animator))).state);
		Assert.Null(GameObject.FindGameObjectWithTag("butter"));
	}

	[Fact]
	public void RedWaspAddsFiveSecondsAndTheSwarmEndsAtZero() {
		Host.Load("Swarm");
		Host.Run(5.1);
		var swarm = Script<swarmScript>();
		float before = swarm.myTimer;
		Host.Tap("redwaspTemp");
		// The comparison is rounded to three decimal places.
		Assert.Equal(before + 4.98f, swarm.myTimer, 3);
		Host.Run(10);
		// Once spawning has stopped, scoreTimer must stay fixed and no wasp clones may remain.
		Assert.True(swarm.spawnStop);
		int score = swarm.scoreTimer;
		Host.Run(2);
		Assert.Equal(score, swarm.scoreTimer);
		Assert.Equal(0, Host.live.Count(o => o.name == "wasp(Clone)"));
	}

	[Fact]
	public void SoundOffAndVibrateOffAreObeyed() {
		PlayerPrefs.SetInt("soundOff", 1);
		PlayerPrefs.SetInt("vibrateOff", 1);
		foreach (var scene in new[] { "MainMenu", "Credits", "HighScore", "Options", "Swarm" }) {
			Host.Load(scene);
			Host.Run(1.1);
		}
		// This taps in the last loaded scene, Swarm.
		Host.Tap("waspTemp");
		Play("Level1", 2, 20, 20);
		Host.Run(1.1);
		Host.Tap("waspTemp");
		Assert.DoesNotContain("sound:", printed.ToString());
		Assert.DoesNotContain("vibrate", printed.ToString());
	}
}
