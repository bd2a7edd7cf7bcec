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
        currentPosition = randomPoint[0].transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        agent.SetDestination(currentPosition);
        float distance = agent.remainingDistance;

        // Picks a new point once the agent reports no distance left.
        if (agent.remainingDistance == 0)
        {
            // Integer Range excludes the upper bound, so only indices 0 to 2 are chosen.
            int random = Random.Range(0, 3);
            currentPosition = randomPoint[random].transform.position;
        }

    }

}
