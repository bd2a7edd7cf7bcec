// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Collision {
	public readonly GameObject gameObject;

	public Collision(GameObject gameObject) {
		this.gameObject = gameObject;
	}
}
