// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Object {
	public string name;

	public static implicit operator bool(Object obj) {
		return obj != null;
	}
}
