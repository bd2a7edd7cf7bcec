// A plain stand-in for the Unity engine.
namespace UnityEngine;

public static class Debug {
	public static void Log(object message) {
		System.Console.WriteLine(message);
	}
}
