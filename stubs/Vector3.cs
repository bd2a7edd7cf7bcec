// A plain stand-in for the Unity engine.
namespace UnityEngine;

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public float magnitude {
		get { return (float)System.Math.Sqrt(x * x + y * y + z * z); }
	}

	public static Vector3 operator +(Vector3 a, Vector3 b) {
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator -(Vector3 a, Vector3 b) {
		return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static Vector3 operator *(Vector3 a, float d) {
		return new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
		Vector3 toTarget = target - current;
		float distance = toTarget.magnitude;
		if (distance <= maxDistanceDelta) {
			return target;
		}
		return current + toTarget * (maxDistanceDelta / distance);
	}

	public override string ToString() {
		return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}
}
