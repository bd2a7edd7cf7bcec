using UnityEngine;
using UnityEngine.UI;

public class PlayerChildHandler : MonoBehaviour
{
    public Transform destination;
    /// <summary>
    /// Agent is read from this same GameObject, so a NavMeshAgent must sit beside this script.
    /// </summary>
    private NavMeshAgent agent;
    // Start is called before the first frame update
    void Start()
    {
        agent = gameObject.GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-targets every frame so the agent tracks the destination as it moves.
        agent.SetDestination(destination.position);
    }
}
