// A plain stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Keeps its parameters, a trigger as a bool, and prints each change.
/// </summary>
public class Animator : Behaviour {
	readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

	public void SetBool(string name, bool value) {
		Set(name, value);
	}

	public void SetFloat(string name, float value) {
		Set(name, value);
	}

	public void SetTrigger(string name) {
		Set(name, true);
	}

	public bool GetBool(string name) {
		object value;
		return parameters.TryGetValue(name, out value) && (bool)value;
	}

	public float GetFloat(string name) {
		object value;
		return parameters.TryGetValue(name, out value) ? (float)value : 0;
	}

	void Set(string name, object value) {
		object old;
		if (!parameters.TryGetValue(name, out old) || !old.Equals(value)) {
			System.Console.WriteLine(gameObject.name + " animator: " + name + " = " + value);
		}
		parameters[name] = value;
	}
}
