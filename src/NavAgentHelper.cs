using UnityEngine;

public class NavAgentHelper : MonoBehaviour {
	
	/// <summary>
	/// The train's speed, which navmeshScriptPoint gives to every car's agent.
	/// </summary>
	public static float speed;
	public float step = 5f;
	public float maxSpeed = 40f;
	// Use this for initialization
	void Start () {
		// speed is static and would survive a scene load, so a restarted track begins at rest.
		speed = 0;
	}
	public void speedUp()
	{
		speed += step;
		if(speed > maxSpeed)
		{
			speed = maxSpeed;
		}
	}
	public void speedDown()
	{
		speed -= step;
		if(speed < 0)
		{
			speed = 0;
		}
	}
}
