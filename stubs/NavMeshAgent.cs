// A plain stand-in for the Unity engine.
namespace UnityEngine;

/// <summary>
/// Each frame it moves its object straight toward the destination at speed, until it is within
/// stoppingDistance; there is no navmesh.
/// </summary>
public class NavMeshAgent : Behaviour {
	public float speed = 3.5f;
	public float stoppingDistance;
	Vector3? destination;

	public float remainingDistance {
		get { return destination == null ? 0 : (destination.Value - transform.position).magnitude; }
	}

	public void SetDestination(Vector3 target) {
		destination = target;
	}

	void Update() {
		if (destination != null && remainingDistance > stoppingDistance) {
			transform.position = Vector3.MoveTowards(transform.position, destination.Value, speed * Time.deltaTime);
		}
	}
}
