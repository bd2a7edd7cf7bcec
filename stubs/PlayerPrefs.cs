// A plain stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Kept in memory for as long as the program runs.
/// </summary>
public static class PlayerPrefs {
	static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

	public static int GetInt(string key) {
		int value;
		return ints.TryGetValue(key, out value) ? value : 0;
	}

	public static void SetInt(string key, int value) {
		ints[key] = value;
	}
}
