// A plain stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Invokes run on scaled time, and go with the scene.
/// </summary>
public class MonoBehaviour : Behaviour {
	public void Invoke(string methodName, float time) {
		InvokeRepeating(methodName, time, 0);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
	}

	public void CancelInvoke(string methodName) {
		Engine.invokes.RemoveAll(invocation => invocation.target == this && invocation.method == methodName);
	}
}
