/*
 * Casts a ray backward from this object each frame. When the ray hits a turnTrigger whose agent
 * moves at speed 5 or below, it tells the parent's dropPassengers to start dropping. With Move
 * set, the object also sways from side to side.
 */
using UnityEngine;

public class checkRay : MonoBehaviour {

    RaycastHit hit;
    Ray ray;
    float timer = 2;
    public bool Move;
    bool toggleDirection;
    public bool passenger;
    // Use this for initialization
    void Start () {
        if (Application.loadedLevelName == "Track1")
        {
            passenger = true;
        }
        else
        {
            passenger = false;
        }
        toggleDirection = false;
    }
	
	// Update is called once per frame
	void Update (){

        ray = new Ray(transform.position, -transform.forward);
        Debug.DrawRay(transform.position, -transform.forward);

        if (Physics.Raycast(ray,out hit))
        {
            if (hit.collider.tag == "turnTrigger" && hit.collider.gameObject.GetComponent<NavMeshAgent>().speed <= 5)
                transform.parent.GetComponent<dropPassengers>().dropToggle = true;
        }
        
        if(Move)
        {
            timer -= Time.deltaTime;

            // The direction flips every 2 seconds, so at 15 units per second each sweep covers 30
            // units.
            if (timer <= 0)
            {
                toggleDirection = !toggleDirection;
                timer = 2;
            }

            if (toggleDirection)
                transform.Translate(Vector3.right * 15 * Time.deltaTime);
            else
                transform.Translate(Vector3.right * -15 * Time.deltaTime);
        }
    }
}
