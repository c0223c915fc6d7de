// A plain stand-in for the Unity engine's components; what physics, a camera or a sound device
// would report is a field that the host sets.

namespace UnityEngine {

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;

	// Moves in the object's own space.
	public void Translate(Vector3 translation) {
		position = position + rotation * translation;
	}
}

public class Material {
	public Color color = Color.white;
}

public class Renderer : Component {
	public Material material = new Material();
	public bool isVisible;
}

public class Light : Component {
}

public class AudioClip : Object {
}

// There is no sound device: Play sets the source playing.
public class AudioSource : Component {
	public AudioClip clip;
	public bool isPlaying;

	public void Play() {
		isPlaying = true;
	}
}

public class Collision {
	public GameObject gameObject;
}

public class CharacterController : Component {
	public Vector3 velocity;
	public bool isGrounded;
}

}
