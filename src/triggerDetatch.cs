using UnityEngine;

public class triggerDetatch : MonoBehaviour {

    /// <summary>
    /// The entering turnTrigger must carry detatchCheck, or this throws.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "turnTrigger")
            col.gameObject.GetComponent<detatchCheck>().detatch = true;
    }

    void OnTriggerExit(Collider col)
    {
        // Clears detatch when the trigger leaves, so it holds only while the two overlap.
        if (col.gameObject.tag == "turnTrigger")
            col.gameObject.GetComponent<detatchCheck>().detatch = false;
    }

    // Use this for initialization
    void Start()
    {

    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
