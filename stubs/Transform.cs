// A plain stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	/// <summary>
	/// The direction that LookAt last turned it to.
	/// </summary>
	public Vector3 forward;
	readonly List<Transform> children = new List<Transform>();
	Transform parentTransform;

	public Transform parent {
		get { return parentTransform; }
		set {
			parentTransform = value;
			value.children.Add(this);
		}
	}

	public int childCount {
		get { return children.Count; }
	}

	public Transform GetChild(int index) {
		return children[index];
	}

	public void LookAt(Vector3 worldPosition) {
		Vector3 direction = worldPosition - position;
		forward = direction * (1 / direction.magnitude);
	}
}
