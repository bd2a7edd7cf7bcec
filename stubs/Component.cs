// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform {
		get { return gameObject.transform; }
	}

	public new string name {
		get { return gameObject.name; }
	}

	public Animation animation {
		get { return GetComponent<Animation>(); }
	}

	public T GetComponent<T>() {
		return gameObject.GetComponent<T>();
	}

	/// <summary>
	/// This also searches inactive children, whereas Unity's default skips inactive objects.
	/// </summary>
	public T GetComponentInChildren<T>() {
		T found = GetComponent<T>();
		for (int i = 0; found == null && i < transform.childCount; i++) {
			found = transform.GetChild(i).GetComponentInChildren<T>();
		}
		return found;
	}
}
