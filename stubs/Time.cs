// A plain stand-in for the Unity engine.
namespace UnityEngine;

public static class Time {
	public static float timeScale = 1;

	public static float deltaTime {
		get { return Engine.frame * timeScale; }
	}
}
