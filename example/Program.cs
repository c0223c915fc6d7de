// The start: plays the engine's part. It builds one scene from every script in src/, as a scene
// would hold them, runs it frame by frame while playing what a player and the engine would do, and
// prints a line whenever something a script did changes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program {
	/// <summary>
	/// Game seconds added per frame; 140 frames run the clock from 0.1s to 14.0s, and the host's
	/// movement below uses the same step.
	/// </summary>
	const float deltaTime = 0.1f;
	/// <summary>
	/// Labelled probes, read in the order added; a list rather than a dictionary so the printed
	/// lines keep that order.
	/// </summary>
	static readonly List<KeyValuePair<string, Func<string>>> watches = new List<KeyValuePair<string, Func<string>>>();
	/// <summary>
	/// The last text each probe gave, keyed by label, so only changes get printed.
	/// </summary>
	static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
	/// <summary>
	/// Kept static so Print can put the enemy's distance on every line, including those printed
	/// before the first frame.
	/// </summary>
	static enemy1 enemy;

	/// <summary>
	/// Builds the whole scene first, then records each probe's starting text, then runs the frames.
	/// Host actions go before Engine.Frame, so a key pressed at frame 99 is seen as down during
	/// that same frame's Update.
	/// </summary>
	static void Main() {
		GameObject player = Make("Player", 70f);
		CharacterController controller = player.AddComponent<CharacterController>();
		CharacterMotor motor = player.AddComponent<CharacterMotor>();
		sprint run = player.AddComponent<sprint>();
		run.WalkSound = Make("WalkSound");
		run.RunSound = Make("RunSound", 0f, false);
		footsteps steps = player.AddComponent<footsteps>();
		steps.StepObject = Make("StepObject", 0f, false);
		player.AddComponent<Quit>();
		player.AddComponent<showcursor>();
		// Every script that chases, hears or detects the player gets this one transform, so moving
		// it below is all the walking there is.
		Transform target = player.transform;

		GameObject enemyObject = Make("Enemy");
		Renderer enemyLook = enemyObject.AddComponent<Renderer>();
		AudioSource enemyAudio = enemyObject.AddComponent<AudioSource>();
		enemy = enemyObject.AddComponent<enemy1>();
		enemy.Target = target;
		enemy.ObjectLight = Make("EnemyLight", 0f, false).AddComponent<Light>();
		enemySond sound = enemyObject.AddComponent<enemySond>();
		sound.Target = target;
		sound.Audio1 = new AudioClip { name = "Audio1" };

		GameObject watcher = Make("Watcher");
		Renderer watcherLook = watcher.AddComponent<Renderer>();
		visible seen = watcher.AddComponent<visible>();
		seen.Enemy1 = Make("Enemy1");

		// The detectors stand along the player's path, 5 apart.
		Type[] detectors = { typeof(BoxDetector), typeof(detect1), typeof(detect2), typeof(detect3), typeof(detect4),
			typeof(detect5), typeof(detect6), typeof(detect7), typeof(detect8) };
		for (int i = 0; i < detectors.Length; i++) {
			// The detector at index i stands at z = 30 + 5i: BoxDetector at 30, detect8 at 70,
			// level with the player's start at z = 70.
			Component detector = Make(detectors[i].Name, 30f + 5f * i).AddComponent(detectors[i]);
			Set(detector, "Target", target);
			GameObject[] signals = { Make("Signal1", 0f, false), Make("Signal2", 0f, false), Make("Signal3", 0f, false) };
			// Each signal object is named after the field it fills, so the name doubles as the
			// field name for Set.
			foreach (GameObject signal in signals) Set(detector, signal.name, signal);
			// The lambda captures this iteration's own signals array, so each detector reports its
			// own three objects.
			Watch(detectors[i].Name + " signals", () => OnOff(signals));
		}

		fallobjects falling = Make("FallObjects", 50f).AddComponent<fallobjects>();
		falling.Target = target;
		falling.Object1 = Make("Object1", 0f, false);

		foreach (Type type in new[] { typeof(spawn6), typeof(spawn7), typeof(spawn8), typeof(spawn9), typeof(spawn15), typeof(spawn16) }) {
			Transform spawn = Make(type.Name).AddComponent(type).transform;
			// Captures the spawn's transform, so the probe reports wherever the script later moves
			// it.
			Watch(type.Name + " at", () => $"({spawn.position.x}, {spawn.position.y}, {spawn.position.z})");
		}

		RandomImg picture = Make("Picture").AddComponent<RandomImg>();
		GameObject[] images = new[] { "Img1", "Img1_1", "Img2", "Img2_1", "Img3", "Img3_1", "Img4", "Img4_1" }
			.Select(name => Make(name, 0f, false)).ToArray();
		foreach (GameObject image in images) Set(picture, image.name, image);

		GameObject breaker = Make("Breaker");
		breaker.AddComponent<coll>();
		GameObject cube = Make("Cube");
		GameObject wall = Make("Wall");

		GameObject button = Make("DonateButton");
		Renderer buttonLook = button.AddComponent<Renderer>();
		button.AddComponent<c>();

		Watch("enemy", () => ColourName(enemyLook.material.color));
		Watch("enemy light", () => OnOff(enemy.ObjectLight.gameObject));
		Watch("enemy sound", () => enemyAudio.isPlaying ? "playing " + enemyAudio.clip.name : "silent");
		Watch("Enemy1 of the watcher", () => OnOff(seen.Enemy1));
		Watch("Object1", () => OnOff(falling.Object1));
		// Names the active images, so a picture that shows one pair prints as two names, such as
		// "Img2 Img2_1".
		Watch("picture shown", () => string.Join(" ", images.Where(image => image.active).Select(image => image.name)));
		Watch("StepObject", () => OnOff(steps.StepObject));
		Watch("motor", () => $"maxForwardSpeed {motor.movement.maxForwardSpeed}, WalkSound {OnOff(run.WalkSound)}, RunSound {OnOff(run.RunSound)}");
		Watch("cursor", () => (Screen.showCursor ? "shown" : "hidden") + (Screen.lockCursor ? ", locked" : ", unlocked"));
		Watch("level loaded", () => Application.loadedLevel.ToString());
		Watch("URL opened", () => Application.openedURL ?? "none");
		Watch("button", () => ColourName(buttonLook.material.color));
		// Object.Destroy takes an object out of Engine.Scene, so absence from the scene is how a
		// destroyed object shows.
		Watch("scene", () => string.Join(", ", new[] { cube, wall }.Select(hit => hit.name + (Engine.Scene.Contains(hit) ? " stands" : " destroyed"))));
		// The baseline: without it every probe would print on the first frame.
		foreach (KeyValuePair<string, Func<string>> watch in watches) shown[watch.Key] = watch.Value();

		// Set once before the loop and never cleared, so any script that reads isGrounded sees the
		// player on the ground throughout.
		controller.isGrounded = true;
		for (int frame = 0; frame < 140; frame++) {
			if (frame == 10) Host("mouse over the button", () => button.SendMessage("OnMouseEnter"));
			if (frame == 15) Host("click on the button", () => button.SendMessage("OnMouseUp"));
			if (frame == 18) Host("mouse off the button", () => button.SendMessage("OnMouseExit"));
			if (frame == 20) Host("LeftShift held", () => Input.Press(KeyCode.LeftShift));
			if (frame == 25) Host("Wall and Cube hit the breaker", () => {
				breaker.SendMessage("OnCollisionEnter", new Collision { gameObject = wall });
				breaker.SendMessage("OnCollisionEnter", new Collision { gameObject = cube });
			});
			if (frame == 40) Host("LeftShift released, the player stands still", () => Input.Release(KeyCode.LeftShift));
			if (frame == 50) Host("the watcher is seen", () => watcherLook.isVisible = true);
			if (frame == 60) Print("(host) the player walks on");
			if (frame == 130) Host("Escape pressed", () => Input.Press(KeyCode.Escape));

			// Scripts run before the host moves the player, so each frame's scripts see the
			// position from the previous frame. The speed used just after is whatever the scripts
			// left in the motor this frame.
			Engine.Frame(deltaTime);
			// The motor moves the player toward the enemy, at the speed the scripts left it.
			bool walking = frame < 40 || frame >= 60;
			// The player moves along negative z, toward the enemy at 0, and stands still from
			// frame 40 through 59. At a speed of 5 that is 0.5 per frame.
			controller.velocity = walking ? Vector3.forward * -motor.movement.maxForwardSpeed : new Vector3(0f, 0f, 0f);
			target.position = target.position + controller.velocity * deltaTime;

			foreach (KeyValuePair<string, Func<string>> watch in watches) {
				string state = watch.Value();
				// Prints only when a probe's text differs from the last one shown, then stores the
				// new text.
				if (state != shown[watch.Key]) Print(watch.Key + ": " + state);
				shown[watch.Key] = state;
			}
		}
	}

	/// <summary>
	/// An inactive object is still in the scene but gets no Start or Update, because the frame loop
	/// skips inactive objects.
	/// </summary>
	static GameObject Make(string name, float z = 0f, bool active = true) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(0f, 0f, z);
		gameObject.active = active;
		return gameObject;
	}

	// An Inspector value, for scripts whose fields are set by name.
	static void Set(Component script, string field, object value) {
		// GetField finds only public instance fields. A name with no such field makes it return
		// null, and SetValue then throws.
		script.GetType().GetField(field).SetValue(script, value);
	}

	static void Watch(string label, Func<string> state) {
		watches.Add(new KeyValuePair<string, Func<string>>(label, state));
	}

	/// <summary>
	/// The action runs before the line is printed, so the printed time is that of the last finished
	/// frame.
	/// </summary>
	static void Host(string what, Action action) {
		action();
		Print("(host) " + what);
	}

	// Each line carries the game time and the player's distance from the enemy, as enemy1 last computed it.
	static void Print(string line) {
		Console.WriteLine($"{Time.time,5:0.0}s  enemy at {enemy.Distance,4:0.0}  {line}");
	}

	static string OnOff(params GameObject[] objects) {
		// For example, "on off on" for three objects, in the order given.
		return string.Join(" ", objects.Select(gameObject => gameObject.active ? "on" : "off"));
	}

	static string ColourName(Color color) {
		// Finds the first static Color property whose value equals the colour field by field. A
		// colour that none of them gives makes First throw.
		return typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static).First(colour => colour.GetValue(null).Equals(color)).Name;
	}
}
