// A plain stand-in for the Unity engine.
namespace UnityEngine;

public static class Application {
	/// <summary>
	/// The scene is loaded at the end of the frame.
	/// </summary>
	public static void LoadLevel(string name) {
		Engine.pending = name;
	}

	public static void OpenURL(string url) {
		System.Console.WriteLine("open " + url);
	}
}
