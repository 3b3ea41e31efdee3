/*
 * On each physics step, casts rays forward and backward and changes Car's agent speed by one per
 * SpeedHandle hit. A hit ahead raises it and a hit behind lowers it, so hits in both directions
 * cancel out.
 */
using UnityEngine;

public class speedOptimize : MonoBehaviour 
{
    RaycastHit hit;
    Ray ray;
    Ray ray2;
    public GameObject Car;
    public bool otherSpeed;

	void Start () 
    {
        otherSpeed = false;
    }


    void FixedUpdate() 
    {
        ray = new Ray (transform.position, transform.forward);
        Debug.DrawRay(transform.position, transform.forward, Color.red);

        if(Physics.Raycast(ray, out hit))
        {
            if (hit.collider.tag == "SpeedHandle")
            {
                // otherSpeed stays true once set, since only Start clears it.
                otherSpeed = true;
                Car.GetComponent<NavMeshAgent>().speed++;
            }
        }

        ray2 = new Ray(transform.position, -transform.forward);
        Debug.DrawRay(transform.position, -transform.forward, Color.green);

        if (Physics.Raycast(ray2, out hit))
        {
            if (hit.collider.tag == "SpeedHandle")
            {
                otherSpeed = true;
                Car.GetComponent<NavMeshAgent>().speed--;
            }
            
        }
	}
}
