/*
 * Drives a NavMeshAgent around a loop of waypoints in targetss. It moves on to the next waypoint
 * when within closeEnough and wraps after levelnum points. While not detatched, LateUpdate copies
 * the shared NavAgentHelper speed into the agent, and on 27-point tracks FixedUpdate ties turning
 * speed to that speed.
 */
using UnityEngine;

public class navmeshScriptPoint : MonoBehaviour {

    public Transform target;
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform target6;
    public Transform target7;
    public Transform target8;


    public GameObject wheel1;
    public GameObject wheel2;
    public GameObject wheel3;
    public GameObject wheel4;

    public bool reach1;
    public bool reach2;
    public bool reach3;
    public bool reach4;
    public bool reach5;
    public bool reach6;
    public float distance;

    public float closeEnough = 6;

    private NavMeshAgent agent;

    public bool detatched;

    public GameObject optimizer;

    public int count;

    public int levelnum;

    public int speed = 10;

    public GameObject[] targetss;

    void Start () 
    {
        if (Application.loadedLevelName == "Track1" || Application.loadedLevelName == "Track2")
        {
            // This is the waypoint count for the track; count wraps to 0 on reaching it.
            levelnum = 27;
        }
        else if (Application.loadedLevelName == "TrackCity")
        {
            levelnum = 12;
        }
        detatched = false;
        reach1 = false;
        reach2 = false;
        reach3 = false;
        reach4 = false;
        reach5 = false;
        reach6 = true;
        agent = GetComponent<NavMeshAgent>();
        
        NavMeshPath path = new NavMeshPath();
        agent.CalculatePath(target.position, path);
        

        if (path.status == NavMeshPathStatus.PathComplete)
        {
            agent.SetPath(path);
        }
        // The initial path goes to the inspector target; from here on, target follows targetss by
        // count.
        target = targetss[count].transform;
    }
    void LateUpdate()
    {
        if (!detatched)
        {
            agent.speed = NavAgentHelper.speed;
            
        }
        
    }

    void FixedUpdate() 
    {
        if (levelnum == 27)
        {
            // Turning speed is half the shared speed, held between 12 and 18: speed 20 gives 12,
            // speed 30 gives 15, and speed 40 gives 18.
            agent.angularSpeed = NavAgentHelper.speed/2;



            if (agent.angularSpeed <= 12)
            {
                agent.angularSpeed = 12;

            }
            else if (agent.angularSpeed >= 18)
            {
                agent.angularSpeed = 18;

            }
            else
            {
                agent.angularSpeed = NavAgentHelper.speed/2;

            }


        }
        // The step that reaches levelnum only resets count, so steering resumes toward targetss[0]
        // on the next step.
        if (count == levelnum)
        {
            count = 0;
        }
        else
        {
            target = targetss[count].transform;

            if (!detatched)
            {
                distance = Vector3.Distance(transform.position, target.position);

                // Being closer than closeEnough counts as arrived, and the next step aims at the
                // following waypoint.
                if (distance >= closeEnough)
                {
                    agent.SetDestination(target.position);
                }

                else if (count != levelnum)
                {
                   
                    count = count + 1;
                }
            }

        }
           
    }
}
