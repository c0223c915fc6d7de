// A plain stand-in for the Unity engine's value types: vectors, rotations and colours.
using System;

namespace UnityEngine {

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
	public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
	public float sqrMagnitude { get { return x * x + y * y + z * z; } }
	public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

	public static float Distance(Vector3 a, Vector3 b) {
		return (a - b).magnitude;
	}
}

public struct Quaternion {
	public float x;
	public float y;
	public float z;
	public float w;

	public Quaternion(float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

	// Turns Vector3.forward toward forward, keeping the world's up: a yaw about y, then a pitch about x.
	public static Quaternion LookRotation(Vector3 forward) {
		double yaw = Math.Atan2(forward.x, forward.z) / 2;
		// A zero forward divides by zero here and gives NaN, unlike Unity, which returns identity.
		double pitch = Math.Asin(-forward.y / forward.magnitude) / 2;
		return new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)),
			(float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
	}

	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
		t = Math.Clamp(t, 0f, 1f);
		double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		double sign = dot < 0 ? -1 : 1;
		double angle = Math.Acos(Math.Min(Math.Abs(dot), 1));
		double wa = 1 - t, wb = t;
		if (angle > 1e-6) {
			wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
			wb = Math.Sin(t * angle) / Math.Sin(angle);
		}
		wb *= sign;
		return new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y),
			(float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
	}

	// Rotates v: v + 2w(q × v) + 2q × (q × v).
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Vector3 u = new Vector3(q.x, q.y, q.z);
		Vector3 t = Cross(u, v) * 2f;
		return v + t * q.w + Cross(u, t);
	}

	static Vector3 Cross(Vector3 a, Vector3 b) {
		return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}
}

public struct Color {
	public float r;
	public float g;
	public float b;
	public float a;

	public Color(float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}

	public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
	public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }
	public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
	public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
	public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
}

}
