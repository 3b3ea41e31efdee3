using UnityEngine;

public class Station : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
        // Destroy is re-armed every frame, so the object is removed ten seconds after the last
        // call, not after the first.
        Destroy(gameObject, 10);
        transform.Translate(Vector3.forward * 2 * Time.deltaTime);
    }
}
