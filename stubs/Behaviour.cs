// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Behaviour : Component {
	public bool enabled = true;
}
