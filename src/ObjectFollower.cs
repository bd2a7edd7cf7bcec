/*
 * Each frame, moves this object toward the Player-tagged object when the distance lies between a
 * random per-instance minimum and detRange, facing it and sending speed to the Animator's Speed
 * parameter; otherwise Speed is set to 0.
 */
using UnityEngine;

public class ObjectFollower : MonoBehaviour
{

    public float detRange;
    public float speed;
    public GameObject plChar;
    public Animator animator;

    public Vector3 position;

    public float MinReachDistance = 1f;

    // Start is called before the first frame update
    void Start()
    {
        plChar = GameObject.FindWithTag("Player");
        //Get Animator
        animator = GetComponentInChildren<Animator>();

        // Integer Range excludes 500, so the minimum runs from 1.00 to 4.99; for example, 250
        // gives 2.5.
        MinReachDistance = Random.Range(100, 500) / 100f;
    }
    // Update is called once per frame
    void Update()
    {
        if ((plChar.transform.position - transform.position).magnitude > MinReachDistance)
        {
            if ((plChar.transform.position - transform.position).magnitude < detRange)
            {
                transform.LookAt(plChar.transform.position);
                float step = speed * Time.deltaTime;
                Vector3 target = new Vector3(transform.position.x + position.x, transform.position.y + position.y, transform.position.z + position.z);

                // The offset is scaled after use, so the next frame adds this frame's offset times
                // the frame time.
                position *= Time.deltaTime;


                transform.position = Vector3.MoveTowards(target, plChar.transform.position, step);
                animator.SetFloat("Speed", speed);
                return;
            }
        }
        animator.SetFloat("Speed", 0);
    }
}
