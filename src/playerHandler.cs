using UnityEngine;

public class playerHandler : MonoBehaviour
{
    private NavMeshAgent agent;
    public Transform[] randomPoint;

    Vector3 currentPosition;

    // Start is called before the first frame update
    void Start()
    {
        agent = gameObject.GetComponent<NavMeshAgent>();
        currentPosition = randomPoint[0].position;
    }

    // Update is called once per frame
    void Update()
    {

        agent.SetDestination(currentPosition);

        // Picks a new point once the agent is within its stopping distance.
        if (agent.remainingDistance <= agent.stoppingDistance)
        {
            // Integer Range excludes the upper bound, so any point can be chosen.
            currentPosition = randomPoint[Random.Range(0, randomPoint.Length)].position;
        }

    }

}
