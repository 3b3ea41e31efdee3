/*
 * Steers this object's NavMeshAgent toward a target. It sets an initial full path at start, then
 * renews the destination and speed on each physics step while the object is at least closeEnough
 * away.
 */
using UnityEngine;

public class navmeshScript : MonoBehaviour {

    public Transform target;
    public float closeEnough = 6f;

    private NavMeshAgent agent;

    public int speed = 10; 

    // Use this for initialization
    void Start () 
    {
        agent = GetComponent<NavMeshAgent>();

        NavMeshPath path = new NavMeshPath();
        agent.CalculatePath(target.position, path);

        if (path.status == NavMeshPathStatus.PathComplete)
        {
            agent.SetPath(path);
        }
    }

    void FixedUpdate() 
    {
        float distance = Vector3.Distance(transform.position, target.position);

        // Inside that range no new destination is set.
        if (distance >= closeEnough)
        {
            agent.SetDestination(target.position);
            agent.speed = speed;
        }
    }
}
