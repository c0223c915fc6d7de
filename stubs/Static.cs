// A plain stand-in for the Unity engine's static services: input, time, chance, levels and the screen.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine {

public enum KeyCode {
	LeftShift,
	Escape
}

// The host presses and releases keys; a key went down in the frame in which it was pressed.
public static class Input {
	internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	internal static readonly HashSet<string> down = new HashSet<string>();

	public static void Press(KeyCode key) {
		held.Add(key);
		down.Add(Regex.Replace(key.ToString(), "(?<!^)([A-Z])", " $1").ToLowerInvariant());
	}

	public static void Release(KeyCode key) {
		held.Remove(key);
	}

	public static bool GetKey(KeyCode key) {
		return held.Contains(key);
	}

	// The engine's key names: "escape", "left shift".
	public static bool GetKeyDown(string name) {
		return down.Contains(name);
	}
}

public static class Time {
	public static float deltaTime;
	public static float time;
}

public static class Random {
	static readonly System.Random generator = new System.Random();

	// max is excluded.
	public static int Range(int min, int max) {
		return generator.Next(min, max);
	}
}

// No scenes are written and there is no browser: the level and the URL are kept for the host to read.
public static class Application {
	public static int loadedLevel;
	public static string openedURL;

	public static void LoadLevel(int index) {
		loadedLevel = index;
	}

	public static void OpenURL(string url) {
		openedURL = url;
	}
}

public static class Screen {
	public static bool showCursor;
	public static bool lockCursor;
}

}
