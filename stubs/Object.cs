// A plain stand-in for the Unity engine, which these machines lack: the scene's objects, the
// scripts' messages and the frame loop that the host (example/ or a test) runs.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;

	// A destroyed GameObject leaves the scene and gets no more messages.
	public static void Destroy(Object obj) {
		Engine.Scene.Remove(obj as GameObject);
	}
}

public sealed class GameObject : Object {
	public bool active = true;
	public Transform transform;
	internal readonly List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.Scene.Add(this);
	}

	public void SetActive(bool value) {
		active = value;
	}

	// A script gets Awake and then Main (its load-time code) at once.
	public Component AddComponent(System.Type type) {
		Component component = (Component)System.Activator.CreateInstance(type);
		component.gameObject = this;
		component.name = name;
		components.Add(component);
		MonoBehaviour script = component as MonoBehaviour;
		if (script != null) {
			script.Message("Awake", null);
			script.Message("Main", null);
		}
		return component;
	}

	public T AddComponent<T>() where T : Component {
		return (T)AddComponent(typeof(T));
	}

	public T GetComponent<T>() where T : Component {
		foreach (Component component in components)
			if (component is T) return (T)component;
		return null;
	}

	// How the host delivers OnMouseEnter, OnMouseUp, OnCollisionEnter and the like.
	public void SendMessage(string methodName, object value = null) {
		if (!Engine.Scene.Contains(this)) return;
		foreach (Component component in components.ToArray()) {
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null) script.Message(methodName, new object[] { value });
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }

	public T GetComponent<T>() where T : Component {
		return gameObject.GetComponent<T>();
	}
}

public class MonoBehaviour : Component {
	class Repeat {
		public string methodName;
		public float next;
		public float rate;
	}

	bool started;
	readonly List<Repeat> repeats = new List<Repeat>();

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		repeats.Add(new Repeat { methodName = methodName, next = Time.time + time, rate = repeatRate });
	}

	// Calls the script's method of that name, public, private or virtual, where it has one.
	internal void Message(string methodName, object[] args) {
		MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) method.Invoke(this, method.GetParameters().Length == 0 ? null : args);
	}

	internal void Tick() {
		if (!started) {
			started = true;
			Message("Start", null);
		}
		Message("Update", null);
	}

	internal void RunDueInvokes() {
		foreach (Repeat repeat in repeats.ToArray())
			for (; repeat.next <= Time.time; repeat.next += repeat.rate)
				Message(repeat.methodName, null);
	}
}

// The host's side of the engine: the scene and the frame loop, called once per frame.
public static class Engine {
	public static readonly List<GameObject> Scene = new List<GameObject>();

	public static void Frame(float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		ForEachScript(script => script.Tick());
		ForEachScript(script => script.RunDueInvokes());
		Input.down.Clear();
	}

	// A fresh scene: no objects, no keys held, the first level loaded.
	public static void Reset() {
		Scene.Clear();
		Input.held.Clear();
		Input.down.Clear();
		Application.loadedLevel = 0;
	}

	static void ForEachScript(System.Action<MonoBehaviour> call) {
		foreach (GameObject gameObject in Scene.ToArray())
			foreach (Component component in gameObject.components)
				if (gameObject.active && component is MonoBehaviour) call((MonoBehaviour)component);
	}
}

}
