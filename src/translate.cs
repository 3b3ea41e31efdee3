using UnityEngine;

public class translate : MonoBehaviour {

    public int speed = 5;

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
        // Moves forward along local axes at speed units per second, independent of frame rate.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
	}
}
