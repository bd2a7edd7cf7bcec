// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// The engine's part: the scenes by name, the current scene's objects, and the frame loop.
/// </summary>
public static class Engine {
	internal class Invocation {
		public MonoBehaviour target;
		public string method;
		public double due;
		public float repeat;
	}

	/// <summary>
	/// Seconds of one frame at time scale 1.
	/// </summary>
	public const float frame = 0.02f;
	public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	public static readonly List<GameObject> objects = new List<GameObject>();
	public static string scene;
	internal static string pending;
	internal static double time;
	internal static readonly List<Invocation> invokes = new List<Invocation>();
	static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();

	/// <summary>
	/// Drops the current scene's objects and pending Invokes, and builds the named scene.
	/// </summary>
	public static void Load(string name) {
		objects.Clear();
		invokes.Clear();
		started.Clear();
		pending = null;
		scene = name;
		scenes[name]();
	}

	/// <summary>
	/// Start once on each active, enabled script before its first Update, then Update on each,
	/// then the due Invokes, then a pending LoadLevel unless load is false.
	/// </summary>
	public static void Frame(bool load = true) {
		List<Behaviour> behaviours = objects.SelectMany(obj => obj.GetComponents<Behaviour>()).ToList();
		foreach (Behaviour behaviour in behaviours) {
			if (Running(behaviour) && started.Add(behaviour)) {
				Call(behaviour, "Start");
			}
		}
		foreach (Behaviour behaviour in behaviours) {
			if (Running(behaviour) && started.Contains(behaviour)) {
				Call(behaviour, "Update");
			}
		}
		time += Time.deltaTime;
		foreach (Invocation invocation in invokes.ToList()) {
			while (invokes.Contains(invocation) && invocation.due <= time + 1e-6) {
				if (invocation.repeat > 0) {
					invocation.due += invocation.repeat;
				} else {
					invokes.Remove(invocation);
				}
				Call(invocation.target, invocation.method);
			}
		}
		if (load) {
			LoadPending();
		}
	}

	/// <summary>
	/// Loads the scene that LoadLevel asked for, if any; says whether it did.
	/// </summary>
	public static bool LoadPending() {
		if (pending == null) {
			return false;
		}
		Load(pending);
		return true;
	}

	static bool Running(Behaviour behaviour) {
		return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
	}

	internal static void Call(Component target, string methodName, object value = null) {
		MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) {
			method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
