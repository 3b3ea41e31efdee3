using UnityEngine;

public class Station : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
        // Destroy is asked again every frame, but the first call's time stands, so the object is
        // removed ten seconds after it starts.
        Destroy(gameObject, 10);
        transform.Translate(Vector3.forward * 2 * Time.deltaTime);
    }
}
