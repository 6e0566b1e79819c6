// The game's jobs, played through the example's scenes and its command entry, as a user types them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test drives the same static state (Application, GUI, Input, Time and the globalVars
/// fields), so the assembly attribute makes the tests run one at a time and the constructor puts
/// that state back before each one.
/// </summary>
public class GameTests {
	// the scripts' state as a new program has it, taken before the first test runs
	static readonly (FieldInfo, object)[] initial = typeof(globalVars).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (f, f.GetValue(null))).ToArray();

	/// <summary>
	/// xUnit makes a new instance for each test, so this constructor runs once for each test.
	/// </summary>
	public GameTests() {
		// The game's log goes to standard error, so this keeps it out of the test output.
		Console.SetError(TextWriter.Null);
		// Restores every public static field of globalVars to the values taken from the snapshot
		// before the first test.
		foreach (var (field, value) in initial) field.SetValue(null, value);
		// Press(key, false) only acts on a key that is still held, adding it to the up set.
		// Start's first frame runs on an empty scene before intro is built, so that release
		// reaches no script and EndFrame then clears it.
		foreach (string key in new[] { "a", "d", "w", "s", "up", "right", "space", "left ctrl", "left alt", "return", "escape" }) Input.Press(key, false);
		// Quit in an earlier test leaves this set. Run's loop stops on it, so a run started with
		// it set would run no frames.
		Application.quitting = false;
		// Time.frames is not reset, so Time.time keeps counting across tests.
		Game.Start();
	}

	static string Do(params string[] lines) {
		// The seed and the screen passed along are thrown away, so the result is the screen of the
		// last line only; with no lines it is the empty string.
		return lines.Aggregate(string.Empty, (screen, line) => Game.Command(line));
	}

	// from the intro through the level select into a play scene
	static string Play(string button) {
		// Return pressed and released in intro opens the menu, so the next two clicks find buttons
		// of the menu and then of the level select.
		return Do("down return", "up return", "click Level Select", "click " + button);
	}

	static GameObject Find(string name) {
		// Inactive objects are found too. The bullet prefab was taken out of the scene by
		// BuildPlayScene, so it is never found here; a missing name gives null.
		return Application.scene.FirstOrDefault(g => g.name == name);
	}

	static Vector3 Ball() {
		// Throws where the scene has no ball, as in the menus.
		return Find("ball").transform.position;
	}

	static string[] Labels() {
		// GUI.controls is cleared before each frame's OnGUI, so these are the labels of the last
		// frame, in the order they were drawn.
		return GUI.controls.Where(c => c.kind == "Label").Select(c => c.text).ToArray();
	}

	[Fact]
	public void IntroShowsItsTextThenReturnOrTheRollingBallOpensTheMenu() {
		// wait 1 is Round(1 / .02) = 50 frames.
		Assert.Contains("dark labyrinths", Do("wait 1"));
		Assert.StartsWith("== menu", Do("down return", "up return"));
		Game.Start();
		// The ball starts at x 0 and rolls at 3 a second. Its edge (x + .5) passes the end
		// platform's edge at 7 when x is 6.5, after about 2.2 s, well inside the 150 frames of
		// wait 3.
		Assert.StartsWith("== menu", Do("wait 3"));
	}

	[Fact]
	public void MainMenuStartsTutorialOrNextLevelOpensScreensTogglesSoundAndQuits() {
		Do("down return", "up return");
		Assert.StartsWith("== tutorial1", Do("click Start Game"));
		Do("down escape", "up escape");
		globalVars.tutorialLevel = 5;
		Assert.StartsWith("== level1", Do("click Start Game"));
		// 2 is level1's place in the build order that Start sets (intro 0, menu 1, level1 2).
		Assert.Equal(2, globalVars.currentLevel);
		Do("down escape", "up escape");
		Assert.StartsWith("== levelSelect", Do("click Level Select"));
		Assert.StartsWith("== setDifficulty", Do("click Main Menu", "click Set Difficulty"));
		// Each click looks its button up by text among the controls of the screen now shown, so
		// Main Menu must be clicked before the menu's sound button.
		Assert.Contains("Sound is OFF", Do("click Main Menu", "click Sound is ON"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("Sound is ON", Do("click Sound is OFF"));
		Assert.Equal(1, AudioListener.volume);
		Do("click Quit");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void LevelSelectShowsOnlyOpenLevelsAndLoadsThem() {
		string screen = Do("down return", "up return", "click Level Select");
		Assert.Contains("Level 1", screen);
		Assert.DoesNotContain("Level 2", screen);
		globalVars.levelOpen = 3;
		// Round(0 / .02) is 0 frames, but Run always runs at least one, so the level select is
		// drawn again with the new levelOpen.
		screen = Do("wait 0");
		Assert.Contains("Level 3", screen);
		Assert.DoesNotContain("Level 4", screen);
		Assert.StartsWith("== level3", Do("click Level 3"));
		// 4 is level3's place in the build order.
		Assert.Equal(4, globalVars.currentLevel);
		globalVars.tutorialLevel = 3;
		Assert.StartsWith("== tutorial1", Do("down escape", "up escape", "click Level Select", "click Tutorial"));
		Assert.Equal(1, globalVars.tutorialLevel);
		Assert.StartsWith("== menu", Do("down escape", "up escape", "click Level Select", "click Main Menu"));
	}

	[Fact]
	public void DifficultySetsModeAndMinimapAndMovesTheMarker() {
		Do("down return", "up return", "click Set Difficulty");
		foreach (var (button, difficulty, minimap) in new[] { ("Kids mode", "easy", 2), ("Frustrating mode", "hard", 0), ("Normal mode", "normal", 0) }) {
			Do("click " + button);
			Assert.Equal(difficulty, globalVars.difficulty);
			Assert.Equal(minimap, globalVars.miniMapLevel);
			// The click takes two frames, so the Box read here was drawn in the frame after the
			// click; its x matches the chosen button's x.
			Assert.Equal(GUI.controls.First(c => c.text == button).rect.x, GUI.controls.First(c => c.kind == "Box").rect.x);
		}
		Assert.StartsWith("== menu", Do("click Main Menu"));
	}

	[Fact]
	public void StartPlatformResetsAndStartsTheRunAndEscapeReturnsToTheMenu() {
		// These are set to values other than those at the start of a run, so the asserts show that
		// the start platform resets them.
		globalVars.lightTimer = 3;
		globalVars.playerJumps = 5;
		Assert.Contains("steer with WASD and reach the end", Play("Level 1"));
		Assert.True(globalVars.controlsActive && globalVars.timerRun);
		Assert.Equal(10, globalVars.lightTimer);
		Assert.Equal(0, globalVars.playerJumps);
		Assert.Equal(4.5f, globalVars.lastSave.y);
		Do("wait 1");
		// 50 frames give 1.0 s; the range leaves room for the frames that Play runs after the run
		// starts.
		Assert.InRange(globalVars.playTime, .9f, 1.2f);
		Assert.StartsWith("== menu", Do("down escape", "up escape"));
		globalVars.tutorialLevel = 2;
		Assert.Contains("Now here's the deal", Do("click Start Game"));
	}

	[Fact]
	public void BallRollsByVelocityOrForceAndJumpsOnlyWithCharges() {
		Play("Level 1");
		Do("down space", "wait .3", "up space");
		// With no jump charges the held space key leaves the ball resting on the floor at .5.
		Assert.Equal(.5f, Ball().y, 2);
		globalVars.playerJumps = 1;
		Do("down space");
		Assert.True(Ball().y > .55f);
		Assert.Equal(0, globalVars.playerJumps);
		Do("up space", "wait 1", "down right");
		// The right arrow counts for Horizontal in the Input stub, and the ball's velocity.x is
		// then set to 3.
		Assert.Equal(3, Find("ball").GetComponent<Rigidbody>().velocity.x);
		Do("up right", "down up");
		Assert.Equal(3, Find("ball").GetComponent<Rigidbody>().velocity.z);
		// Letting go of right and holding up (Vertical) gives a z velocity of 3 and sets x back to
		// 0.
		Assert.Equal(0, Find("ball").GetComponent<Rigidbody>().velocity.x);
		globalVars.difficulty = "hard";
		Do("up up", "down d");
		// In hard mode each frame with d held adds .1 to velocity.x: .1 after the frame of down d,
		// .2 after one more.
		Assert.Equal(.1f, Find("ball").GetComponent<Rigidbody>().velocity.x, 3);
		Do("wait 0");
		Assert.Equal(.2f, Find("ball").GetComponent<Rigidbody>().velocity.x, 3);
	}

	[Fact]
	public void LightBurnsTheTenSecondsWhileHeldAndStaysOffOnceSpent() {
		Play("Level 1");
		Do("down left ctrl");
		Assert.True(Find("ball").light.enabled);
		Do("wait 1", "up left ctrl");
		Assert.False(Find("ball").light.enabled);
		// One second of held light takes the timer from 10 to about 9.
		Assert.InRange(globalVars.lightTimer, 8.9f, 9.1f);
		globalVars.lightTimer = .1f;
		Do("down left ctrl", "wait .5");
		Assert.False(Find("ball").light.enabled);
		Assert.True(globalVars.lightTimer <= 0);
	}

	[Fact]
	public void HudShowsLightShotsJumpsSpeedTimeAndMessage() {
		Play("Level 1");
		globalVars.playerShots = 3;
		globalVars.playerJumps = 4;
		globalVars.speedBoostTime = 1.26f;
		Do("down left ctrl", "wait 1", "up left ctrl");
		string[] labels = Labels();
		// The labels in order are the light timer, shots, jumps and the speed boost time, with
		// 1.26 shown as 1.3. Next come the play time and the message.
		Assert.Equal(new[] { "9", "3", "4", "1.3" }, labels.Take(4));
		Assert.InRange(float.Parse(labels[4]), 1f, 1.2f);
		Assert.Equal(globalVars.GUImessage, labels[5]);
		Assert.StartsWith("Hello there", labels[5]);
	}

	[Fact]
	public void PickupsGiveTwoJumpsAndShotsOnceUntilTheRunRestarts() {
		Play("Level 1");
		// At 3 a second the ball's edge reaches the jump pad (x 4) at about 1.2 s and the ammo pad
		// (x 6) at about 1.7 s, inside the 2.1 s.
		Do("down d", "wait 2.1", "up d");
		Assert.Equal(2, globalVars.playerJumps);
		Assert.Equal(2, globalVars.playerShots);
		Assert.StartsWith("green platforms give you power for one shot", globalVars.GUImessage);
		Assert.Equal("offline", Find("jump pad").GetComponent<Renderer>().material.name);
		Do("down a", "up a", "wait 1.5");
		Assert.Equal(2, globalVars.playerJumps);
		Assert.Equal(2, globalVars.playerShots);
		Do("wait .6");
		Assert.Equal("jump", Find("jump pad").GetComponent<Renderer>().material.name);
		Assert.Equal("ammo", Find("ammo pad").GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void SpeedPadDoublesSpeedForThreeSeconds() {
		Play("Level 1");
		// The speed pad's edge at 7.5 is met once the ball is past x 7, after about 2.3 s at 3 a
		// second.
		Do("down d", "wait 2.6");
		Assert.Equal(6, globalVars.playerVelocity);
		Assert.Equal(10, globalVars.playerSpeed);
		Assert.Equal(6, Find("ball").GetComponent<Rigidbody>().velocity.x);
		// The boost time shown counts down from 3, and about .3 s of it has passed by this point.
		Assert.InRange(float.Parse(Labels()[3]), 2.6f, 3f);
		Do("up d", "wait 3");
		Assert.Equal(3, globalVars.playerVelocity);
		Assert.False(globalVars.speedBoost);
	}

	[Fact]
	public void ShootingSpendsAShotAndBulletsDieOrDestroyTheObstacle() {
		Play("Level 1");
		Do("down left alt", "up left alt");
		// With no shots, shooting adds no bullet to the scene.
		Assert.Null(Find("bullet"));
		globalVars.playerShots = 2;
		Do("down d", "up d", "down left alt", "up left alt");
		Assert.Equal(1, globalVars.playerShots);
		Assert.Equal(40, Find("bullet").GetComponent<Rigidbody>().velocity.x, 3);
		// At 40 a second the bullet covers 20 units in .5 s, far past the obstacle at x 11, so
		// both the bullet and the obstacle are gone by now.
		Do("wait .5");
		Assert.Null(Find("bullet"));
		Assert.Null(Find("obstacle"));
		Do("down a", "up a", "down left alt", "up left alt");
		Assert.Equal(-40, Find("bullet").GetComponent<Rigidbody>().velocity.x, 3);
		Do("wait 2");
		Assert.Null(Find("bullet"));
	}

	[Fact]
	public void FallingIntoTheFalloutZonePutsTheBallBackAtTheLastSave() {
		Play("Level 1");
		// One frame of s sends the ball toward -z, off the floor's edge at z -3.
		Do("down s", "up s");
		float lowest = Ball().y;
		// Each wait .02 is one frame. The loop ends once the ball is put back high (y of 3 or
		// more), or after 300 frames.
		for (int i = 0; i < 300 && Ball().y < 3; i++) {
			Do("wait .02");
			lowest = Math.Min(lowest, Ball().y);
		}
		// The fallout zone's top is at -9, so the ball, half a unit tall, touches it only below y
		// -8.5.
		Assert.True(lowest < -8);
		Assert.InRange(Ball().x, -.1f, .1f);
		Assert.InRange(Ball().y, 4f, 4.5f);
	}

	[Fact]
	public void EndPlatformSolvesTheLevelAndLoadsTheNext() {
		Play("Level 1");
		// The solid obstacle at x 11 stops the ball until the shot destroys it. The ball then
		// reaches the end platform and comes to rest against the wall, whose face is at 16.5.
		Do("down d", "wait 3.5", "down left alt", "up left alt", "wait 2", "up d");
		Assert.False(globalVars.controlsActive || globalVars.timerRun);
		Assert.True(Find("end spotlight").light.enabled);
		Assert.True(Find("end beam").GetComponent<ParticleSystem>().isPlaying);
		Assert.StartsWith("level solved . . . transferring to next level", globalVars.GUImessage);
		float x = Ball().x;
		Do("wait .5");
		// Once the level is solved the ball moves back from the wall toward the platform's centre
		// at 15, without passing it.
		Assert.InRange(Ball().x, 15, x - .01f);
		Assert.StartsWith("== level2", Do("wait 3"));
		Assert.Equal(2, globalVars.levelOpen);
		Find("ball").transform.position = new Vector3(15, .5f, 0);
		// In level2 the return key moves to the next level at once, with no wait for the transfer.
		Assert.StartsWith("== level3", Do("wait .1", "down return"));
		globalVars.levelOpen = 6;
		Do("up return", "down escape", "up escape", "click Level Select", "click Level 6");
		Find("ball").transform.position = new Vector3(15, .5f, 0);
		// The end of level6 leads to the menu.
		Assert.StartsWith("== menu", Do("wait .1", "down return"));
	}

	[Fact]
	public void TutorialEndShowsItsMessageThenTheNextTutorialAndAfterTheFourthLevelOne() {
		Do("down return", "up return", "click Start Game");
		// Moving the ball onto the end platform starts the tutorial's end without rolling there.
		Find("ball").transform.position = new Vector3(15, .5f, 0);
		Do("wait .1");
		Assert.Equal("See? That was easy.", globalVars.GUImessage);
		Assert.StartsWith("== tutorial2", Do("wait 1"));
		globalVars.tutorialLevel = 4;
		Find("ball").transform.position = new Vector3(15, .5f, 0);
		Do("wait .1");
		Assert.Equal("Now you're ready to play the real game...", globalVars.GUImessage);
		Assert.StartsWith("== level1", Do("down return"));
		Assert.Equal(2, globalVars.currentLevel);
	}

	[Fact]
	public void CamerasFollowTheBallAndTheMinimapShowsOnlyInKidsMode() {
		Play("Level 1");
		Do("down d", "wait 1", "up d");
		Vector3 offset = Find("camera").transform.position - Ball();
		// The camera was built at (-.8, 3.1, -4.6) while the ball rests at y .5, so following the
		// ball keeps the offset (-.8, 2.6, -4.6).
		Assert.Equal(new[] { -.8f, 2.6f, -4.6f }, new[] { offset.x, offset.y, offset.z }, (a, b) => Math.Abs(a - b) < .001f);
		Assert.False(Find("minimap camera").activeSelf);
		Assert.Equal(0, Find("floor").layer);
		Do("down escape", "up escape", "click Set Difficulty", "click Kids mode", "click Main Menu", "click Level Select", "click Level 1");
		Assert.True(Find("minimap camera").activeSelf);
		// Kids mode turns on the minimap camera and puts the floor on layer 8.
		Assert.Equal(8, Find("floor").layer);
	}
}
