using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene, clock and input are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job: each builds its objects as a scene would and drives them only through the
// stand-in's frame loop, SendMessage and Input.
public class JobTests {
	/// <summary>
	/// xUnit builds a fresh instance for each test, so Reset runs before every one. Reset leaves
	/// Time.time as it was, so the clock carries on from earlier tests.
	/// </summary>
	public JobTests() {
		Engine.Reset();
	}

	static GameObject At(string name, float x, float y, float z) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	/// <summary>
	/// A switched-off object gets no Update of its own but can still be turned on by a script
	/// holding it.
	/// </summary>
	static GameObject Off(string name) {
		GameObject gameObject = new GameObject(name);
		gameObject.active = false;
		return gameObject;
	}

	/// <summary>
	/// For example, "on on off" means the first two objects are active.
	/// </summary>
	static string States(params GameObject[] objects) {
		return string.Join(" ", objects.Select(gameObject => gameObject.active ? "on" : "off"));
	}

	[Theory]
	[InlineData(typeof(BoxDetector))]
	[InlineData(typeof(detect1))]
	[InlineData(typeof(detect2))]
	[InlineData(typeof(detect3))]
	[InlineData(typeof(detect4))]
	[InlineData(typeof(detect5))]
	[InlineData(typeof(detect6))]
	[InlineData(typeof(detect7))]
	[InlineData(typeof(detect8))]
	public void ProximitySignalsFollowTheBands(Type type) {
		GameObject target = At("Target", 0f, 0f, 25f);
		// dynamic, because the script type is known only at run time. The fields are resolved by
		// name when assigned.
		dynamic detector = new GameObject("Detector").AddComponent(type);
		GameObject[] signals = { Off("Signal1"), Off("Signal2"), Off("Signal3") };
		detector.Target = target.transform;
		detector.Signal1 = signals[0];
		detector.Signal2 = signals[1];
		detector.Signal3 = signals[2];
		// Fields are filled before the first frame, so Start and the first Update already see
		// them.
		Engine.Frame(0.1f);
		// The target is 25 from the detector at the origin. The sequence places the bands: Signal3
		// lights somewhere between 5 and 25, Signal2 between 25 and 30, Signal1 between 30 and 70.
		// Moving the target away switches signals back off.
		Assert.Equal("on on off", States(signals));
		target.transform.position = new Vector3(0f, 0f, 5f);
		Engine.Frame(0.1f);
		Assert.Equal("on on on", States(signals));
		target.transform.position = new Vector3(0f, 0f, 30f);
		Engine.Frame(0.1f);
		Assert.Equal("on off off", States(signals));
		target.transform.position = new Vector3(0f, 0f, 70f);
		Engine.Frame(0.1f);
		Assert.Equal("off off off", States(signals));
	}

	[Theory]
	[InlineData(typeof(spawn6), 1786.492f, 141.0468f, 1738.414f, 1842.801f, 134.4f, 1585.627f, 1763.398f, 142.7803f, 1709.405f)]
	[InlineData(typeof(spawn7), 1012.446f, 11.10237f, 1729.752f, 855.744f, 11.10237f, 1651.96f, 967.7137f, 11.10237f, 1584.497f)]
	[InlineData(typeof(spawn8), 720.5755f, 11.10237f, 1493.775f, 933.642f, 11.10237f, 1435.521f, 1087.381f, 11.10237f, 1369.421f)]
	[InlineData(typeof(spawn9), 670.2408f, 12.57981f, 1262.601f, 654.6531f, 12.57981f, 1206.718f, 728.6147f, 12.57981f, 1158.531f)]
	[InlineData(typeof(spawn15), 427.35f, 12.20838f, 540.6015f, 366.6596f, 12.20838f, 593.9464f, 365.1131f, 12.20838f, 521.567f)]
	[InlineData(typeof(spawn16), 234.3198f, 12.20838f, 487.1064f, 331.356f, 12.20838f, 486.2256f, 424.6701f, 12.20838f, 488.1877f)]
	public void RandomSpawnStandsOnOneOfThreeSpots(Type type, params float[] spots) {
		// Twenty objects, so that a wrong spot is all but sure to be drawn.
		Component[] spawned = Enumerable.Range(0, 20).Select(i => new GameObject("Spawn").AddComponent(type)).ToArray();
		// One frame, so whichever of Awake, Main, Start or Update places the object has run.
		Engine.Frame(0.1f);
		foreach (Component spawn in spawned) {
			Vector3 position = spawn.transform.position;
			bool onSpot = false;
			for (int spot = 0; spot < 9; spot += 3)
				for (int shift = 1; shift <= 9; shift++)
					onSpot |= position.x == spots[spot] + shift && position.y == spots[spot + 1] && position.z == spots[spot + 2];
			Assert.True(onSpot, $"({position.x}, {position.y}, {position.z}) is no spot of {type.Name}");
		}
	}

	[Fact]
	public void RandomPictureShowsExactlyOnePair() {
		string[] pairs = {
			"on on off off off off off off", "off off on on off off off off",
			"off off off off on on off off", "off off off off off off on on" };
		// Twenty fresh pictures, each with its own images. Objects from earlier runs stay in the
		// scene, but only this run's images are checked.
		for (int run = 0; run < 20; run++) {
			RandomImg picture = new GameObject("Picture").AddComponent<RandomImg>();
			GameObject[] images = { Off("Img1"), Off("Img1_1"), Off("Img2"), Off("Img2_1"), Off("Img3"), Off("Img3_1"), Off("Img4"), Off("Img4_1") };
			picture.Img1 = images[0];
			picture.Img1_1 = images[1];
			picture.Img2 = images[2];
			picture.Img2_1 = images[3];
			picture.Img3 = images[4];
			picture.Img3_1 = images[5];
			picture.Img4 = images[6];
			picture.Img4_1 = images[7];
			Engine.Frame(0.1f);
			// Assert.Contains on a collection: the state string must be one of the four pairs.
			Assert.Contains(States(images), pairs);
		}
	}

	[Fact]
	public void FallingObjectsSwitchOnWithinRangeAndStayOn() {
		GameObject target = At("Target", 0f, 0f, 5f);
		fallobjects falling = new GameObject("Falling").AddComponent<fallobjects>();
		falling.Target = target.transform;
		falling.Object1 = Off("Object1");
		// At a distance of 5 the object stays off, at 1 it comes on, and back at 5 it stays on.
		// The threshold lies between 1 and 5, and the switch latches.
		Engine.Frame(0.1f);
		Assert.False(falling.Object1.active);
		target.transform.position = new Vector3(0f, 0f, 1f);
		Engine.Frame(0.1f);
		Assert.True(falling.Object1.active);
		target.transform.position = new Vector3(0f, 0f, 5f);
		Engine.Frame(0.1f);
		Assert.True(falling.Object1.active);
	}

	[Fact]
	public void EnemyWatchesChasesAndCatches() {
		GameObject target = At("Target", 0f, 0f, 50f);
		GameObject enemyObject = new GameObject("Enemy");
		Renderer look = enemyObject.AddComponent<Renderer>();
		enemy1 enemy = enemyObject.AddComponent<enemy1>();
		enemy.Target = target.transform;
		enemy.ObjectLight = Off("EnemyLight").AddComponent<Light>();
		// At 50 the enemy is green and has not moved from the origin.
		Engine.Frame(0.1f);
		Assert.Equal(Color.green, look.material.color);
		Assert.Equal(new Vector3(0f, 0f, 0f), enemy.transform.position);

		target.transform.position = new Vector3(30f, 0f, 0f);
		// At 30 it turns yellow and turns to face the target, but it neither moves nor lights up.
		Engine.Frame(0.1f);
		Assert.Equal(Color.yellow, look.material.color);
		Assert.Equal(new Vector3(0f, 0f, 0f), enemy.transform.position);
		// Rotating forward must give positive x, which faces the target at x = 30.
		Assert.True((enemy.transform.rotation * Vector3.forward).x > 0f, "turned toward the Target");
		Assert.False(enemy.ObjectLight.active);

		target.transform.position = new Vector3(0f, 0f, 20f);
		// At 20 it turns red, closes in and switches its light on; the level is still unchanged.
		Engine.Frame(0.1f);
		Assert.Equal(Color.red, look.material.color);
		Assert.True(Vector3.Distance(target.transform.position, enemy.transform.position) < 20f, "moved closer");
		Assert.True(enemy.ObjectLight.active);
		Assert.Equal(0, Application.loadedLevel);

		// Puts the target 1 ahead of wherever the chase left the enemy, which turns it blue and
		// loads level 3.
		target.transform.position = enemy.transform.position + new Vector3(0f, 0f, 1f);
		Engine.Frame(0.1f);
		Assert.Equal(Color.blue, look.material.color);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EnemySoundPlaysInRangeUnlessPlaying() {
		GameObject target = At("Target", 0f, 0f, 40f);
		GameObject enemyObject = new GameObject("Enemy");
		AudioSource source = enemyObject.AddComponent<AudioSource>();
		enemySond sound = enemyObject.AddComponent<enemySond>();
		sound.Target = target.transform;
		sound.Audio1 = new AudioClip();
		Engine.Frame(0.1f);
		// The stub's Play only sets isPlaying and nothing ever clears it, so the test sets and
		// clears it by hand.
		Assert.False(source.isPlaying);

		AudioClip other = new AudioClip();
		source.clip = other;
		source.isPlaying = true;
		target.transform.position = new Vector3(0f, 0f, 20f);
		// At 20, in range, but already playing another clip: the clip is left alone.
		Engine.Frame(0.1f);
		Assert.Same(other, source.clip);

		source.isPlaying = false;
		// Once playing stops, the next frame in range plays Audio1.
		Engine.Frame(0.1f);
		Assert.True(source.isPlaying);
		Assert.Same(sound.Audio1, source.clip);
	}

	[Fact]
	public void VisibleRendererSwitchesEnemyOff() {
		GameObject watcher = new GameObject("Watcher");
		Renderer seen = watcher.AddComponent<Renderer>();
		visible script = watcher.AddComponent<visible>();
		script.Enemy1 = new GameObject("Enemy1");
		Engine.Frame(0.1f);
		Assert.True(script.Enemy1.active);
		seen.isVisible = true;
		Engine.Frame(0.1f);
		Assert.False(script.Enemy1.active);
	}

	[Fact]
	public void CubeBreakerDestroysOnlyCubes() {
		GameObject breaker = new GameObject("Breaker");
		breaker.AddComponent<coll>();
		GameObject cube = new GameObject("Cube");
		GameObject wall = new GameObject("Wall");
		// SendMessage calls OnCollisionEnter at once, with no frame. Afterwards the object named
		// Wall is still in the scene and the object named Cube has been destroyed.
		breaker.SendMessage("OnCollisionEnter", new Collision { gameObject = wall });
		breaker.SendMessage("OnCollisionEnter", new Collision { gameObject = cube });
		Assert.Contains(wall, Engine.Scene);
		Assert.DoesNotContain(cube, Engine.Scene);
	}

	[Fact]
	public void SprintNeedsShiftOnTheGround() {
		GameObject player = new GameObject("Player");
		CharacterController controller = player.AddComponent<CharacterController>();
		CharacterMotor motor = player.AddComponent<CharacterMotor>();
		sprint run = player.AddComponent<sprint>();
		run.WalkSound = new GameObject("WalkSound");
		run.RunSound = Off("RunSound");
		controller.isGrounded = true;
		// Pressed before the frame, so the key is held during that frame's Update.
		Input.Press(KeyCode.LeftShift);
		Engine.Frame(0.1f);
		// With shift held on the ground: speed 8, walk sound off, run sound on.
		Assert.Equal(8f, motor.movement.maxForwardSpeed);
		Assert.Equal("off on", States(run.WalkSound, run.RunSound));

		Input.Release(KeyCode.LeftShift);
		Engine.Frame(0.1f);
		// After release: speed 5 and the sounds swap back.
		Assert.Equal(5f, motor.movement.maxForwardSpeed);
		Assert.Equal("on off", States(run.WalkSound, run.RunSound));

		controller.isGrounded = false;
		Input.Press(KeyCode.LeftShift);
		Engine.Frame(0.1f);
		// In the air, shift leaves the speed at 5.
		Assert.Equal(5f, motor.movement.maxForwardSpeed);
	}

	[Fact]
	public void FootstepsFollowTheControllerEveryStep() {
		GameObject player = new GameObject("Player");
		CharacterController controller = player.AddComponent<CharacterController>();
		footsteps steps = player.AddComponent<footsteps>();
		steps.StepObject = Off("Step");
		// A speed of 5. Counts are in frames, because the clock's start differs from test to test.
		// After 9 frames (0.9s) the step object is still off, after 15 it is on, and 6 frames at
		// rest switch it off.
		controller.velocity = new Vector3(0f, 0f, 5f);
		for (int frame = 0; frame < 9; frame++) Engine.Frame(0.1f);
		Assert.False(steps.StepObject.active);
		for (int frame = 0; frame < 6; frame++) Engine.Frame(0.1f);
		Assert.True(steps.StepObject.active);
		controller.velocity = new Vector3(0f, 0f, 0f);
		for (int frame = 0; frame < 6; frame++) Engine.Frame(0.1f);
		Assert.False(steps.StepObject.active);
	}

	[Fact]
	public void EscapeLoadsTheMenu() {
		new GameObject("Player").AddComponent<Quit>();
		// LeftShift alone leaves the level at 0, so only Escape triggers the load.
		Input.Press(KeyCode.LeftShift);
		Engine.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Input.Press(KeyCode.Escape);
		Engine.Frame(0.1f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void CursorIsShownAndUnlocked() {
		// Starts from the opposite values, so the asserts show that the script set both.
		Screen.showCursor = false;
		Screen.lockCursor = true;
		new GameObject("Menu").AddComponent<showcursor>();
		Engine.Frame(0.1f);
		Assert.True(Screen.showCursor);
		Assert.False(Screen.lockCursor);
	}

	[Fact]
	public void DonateButtonLightsUpAndOpensThePage() {
		GameObject button = new GameObject("Donate");
		Renderer look = button.AddComponent<Renderer>();
		button.AddComponent<c>();
		// Each message is handled at once: hovering turns the button cyan, leaving turns it white,
		// and releasing the mouse records the page's address in openedURL.
		button.SendMessage("OnMouseEnter");
		Assert.Equal(Color.cyan, look.material.color);
		button.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, look.material.color);
		button.SendMessage("OnMouseUp");
		Assert.Equal("http://www.gamestudio.example/Donate.html", Application.openedURL);
	}
}
