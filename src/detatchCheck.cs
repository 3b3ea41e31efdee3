/*
 * Waits for another component to set detatch, then watches this object's NavMeshAgent speed
 * against a per-track threshold. Past it, the three cars stop following their agents, become
 * physics bodies pushed forward, and the game-over flag is raised.
 */
using UnityEngine;

public class detatchCheck : MonoBehaviour {
	
	public bool detatch;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public int levelnum;
	// Use this for initialization
	void Start () {
		// On any other scene levelnum stays 0, so Update never acts even when detatch is true.
		if(Application.loadedLevelName == "Track1" || Application.loadedLevelName == "Track2")
		{
			levelnum = 1;
		}
		else if(Application.loadedLevelName ==  "TrackCity")
		{
			levelnum = 2;
		}
		detatch = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(detatch)
		{
			if(levelnum == 1)
			{
				// Checked every frame while detatch is set: below speed 30 nothing happens and
				// detatch stays true, so derailing fires on the first frame speed reaches 30.
				if(GetComponent<NavMeshAgent>().speed >= 30)
				{
					// car1 already has a Rigidbody and only stops being kinematic, while car2 and
					// car3 get new ones; disabling agents and path scripts stops them overriding
					// the physics.
					car1.GetComponent<Rigidbody>().isKinematic = false;
					car2.AddComponent<Rigidbody>();
					car3.AddComponent<Rigidbody>();
					car1.GetComponent<navmeshScriptPoint>().enabled = false;
					car2.GetComponent<navmeshScriptPoint>().enabled = false;
					car3.GetComponent<navmeshScriptPoint>().enabled = false;
					car1.GetComponent<NavMeshAgent>().enabled = false;
					car2.GetComponent<NavMeshAgent>().enabled = false;
					car3.GetComponent<NavMeshAgent>().enabled = false;
					car1.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					car2.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					car3.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					GameOverGUI.gameOver = true;
					// Clearing the flag stops this block from running again on later frames.
					detatch = false;

				}
			}
			else if(levelnum == 2)
			{
				// Same sequence as the first track, but TrackCity derails at the lower speed of
				// 20.
				if(GetComponent<NavMeshAgent>().speed >= 20)
				{
					car1.GetComponent<Rigidbody>().isKinematic = false;
					car2.AddComponent<Rigidbody>();
					car3.AddComponent<Rigidbody>();
					car1.GetComponent<navmeshScriptPoint>().enabled = false;
					car2.GetComponent<navmeshScriptPoint>().enabled = false;
					car3.GetComponent<navmeshScriptPoint>().enabled = false;
					car1.GetComponent<NavMeshAgent>().enabled = false;
					car2.GetComponent<NavMeshAgent>().enabled = false;
					car3.GetComponent<NavMeshAgent>().enabled = false;
					car1.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					car2.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					car3.GetComponent<Rigidbody>().AddForce(Vector3.forward * 200);
					GameOverGUI.gameOver = true;
					detatch = false;
				}
			}
		}
	}
}
