// A plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
	public string tag = "Untagged";
	public readonly Transform transform;
	readonly List<Component> components = new List<Component>();
	bool active = true;

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeSelf {
		get { return active; }
	}

	public bool activeInHierarchy {
		get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive(bool value) {
		active = value;
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() {
		return GetComponents<T>().FirstOrDefault();
	}

	public T[] GetComponents<T>() {
		return components.OfType<T>().ToArray();
	}

	/// <summary>
	/// Calls the method on each of this object's components that has it, with value when it takes one.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		// If no component has the method, nothing happens and nothing is logged, whereas Unity by
		// default logs an error for a missing receiver.
		foreach (Component component in GetComponents<Component>()) {
			Engine.Call(component, methodName, value);
		}
	}

	public static GameObject Find(string name) {
		return Engine.objects.FirstOrDefault(obj => obj.activeInHierarchy && obj.name == name);
	}

	/// <summary>
	/// An undefined tag gives null here, whereas Unity throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) {
		return Engine.objects.FirstOrDefault(obj => obj.activeInHierarchy && obj.tag == tag);
	}

	public static GameObject FindGameObjectWithTag(string tag) {
		return FindWithTag(tag);
	}
}
