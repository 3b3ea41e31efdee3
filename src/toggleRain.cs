using UnityEngine;

public class toggleRain : MonoBehaviour {

    public bool index;
    public GameObject Rain;

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (index)
        {
            // SetActive runs every frame, so Rain follows index even if another script changes it.
            Rain.SetActive(true);
        }
        else 
        {
            Rain.SetActive(false);
        }
	}

    public void Toggle()
    {
        // Meant to be called from a UI button.
        index = !index;
    }
}
