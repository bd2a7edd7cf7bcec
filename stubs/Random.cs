// A plain stand-in for the Unity engine.
namespace UnityEngine;

public static class Random {
	static readonly System.Random random = new System.Random();

	/// <summary>
	/// max is excluded.
	/// </summary>
	public static int Range(int min, int max) {
		return random.Next(min, max);
	}
}
