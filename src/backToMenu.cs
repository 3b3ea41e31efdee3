using UnityEngine;

public class backToMenu : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void backToMENU()
    {
        // Loads by scene name, so the scene called MainMenu must be in the build settings.
        Application.LoadLevel("MainMenu");
    }
}
