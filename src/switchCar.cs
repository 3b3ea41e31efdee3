/*
 * In the SelectTrain scene it cycles which of three train models is shown and labels it, and
 * startGame stores a level number in leveltoload before loading scene 4. In other scenes it keeps
 * only the car chosen by static index active and switches that car's headlight object every frame
 * from the headlight flag.
 */
using UnityEngine;

public class switchCar : MonoBehaviour {
	
	public GUIStyle SwitchS;
	public Rect SwitchR;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public UILabel trainLabel;
	public bool levelDiff;
	public bool headlight;
	public GameObject headlightGo1;
	public GameObject headlightGo2;
	public GameObject headlightGo3;
	/// <summary>
	/// Static, so the choice made in SelectTrain carries into later scenes; values 1 to 3 pick car1
	/// to car3.
	/// </summary>
	static public int index = 1;
	public static int leveltoload;
	float native_width = 1280f;
	float native_height = 800f;
	GameObject headlightRef;
	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName == "SelectTrain")
		{
			levelDiff = true;
		}
		else if(index == 1)
		{
			// headlightRef is set only outside SelectTrain, matching Update, which touches it only
			// when levelDiff is false.
			headlightRef = headlightGo1;
			headlightRef.SetActive(false);
		}
		else if(index == 2)
		{
			headlightRef = headlightGo2;
			headlightRef.SetActive(false);
		}
		else if(index == 3)
		{
			headlightRef = headlightGo3;
			headlightRef.SetActive(false);
		}
		headlight = false;
		Train();
	}
	
	// Update is called once per frame
	void Update () {
		if(levelDiff)
		{
			if( index == 1 || index == 2)
			{
				trainLabel.text = "Passenger Train";
			}
			else 
			{
				trainLabel.text = "Cargo Train";
			}
		}
		else if(headlight)
		{
			headlightRef.SetActive(true);
		}
		else
		{
			headlightRef.SetActive(false);
		}
	}
	void OnGUI()
	{
		float rx = Screen.width / native_width;
	    float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry,1)); 
		
	}
	public void nextTrain()
	{
		// Cycles 1 to 2 to 3 and back to 1; any other value also resets to 1.
		if(index == 1 || index == 2)
		{	
			index +=1;
		}
		else
		{
			index = 1;	
		}
		Train();
	}
	public void startGame()
	{
		// Trains 1 and 2, labelled passenger, store level 2 and train 3 stores level 3; both go
		// through scene 4.
		if(index == 1 || index == 2)
		{
			leveltoload = 2;
			Application.LoadLevel(4);
		}
		else
		{
			leveltoload = 3;
			Application.LoadLevel(4);	
		}
	}
	void Train()
	{
		if(index == 1)
		{
			// Skips when the chosen car is already active, so repeat calls change nothing.
			if(!car1.activeInHierarchy)
			{
				car1.SetActive(true);
				car2.SetActive(false);
				car3.SetActive(false);
				
			}
		}
		else if(index == 2)
		{
			if(!car2.activeInHierarchy)
			{
				car1.SetActive(false);
				car2.SetActive(true);
				car3.SetActive(false);
			}
		}
		else if(index == 3)
		{
			if(!car3.activeInHierarchy)
			{
				car1.SetActive(false);
				car3.SetActive(true);
				car2.SetActive(false);
			}
		}
	}
	public void ToggleHeadlights()
	{
		headlight = !headlight;
	}
}
