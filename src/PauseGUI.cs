/*
 * Draws a pause button and pause panel with IMGUI, scaled from a 1280x800 layout. While paused it
 * freezes time, mutes the SpeedHandler audio and tries one ad. Its buttons resume, reload the
 * current scene, or clear switchCar.leveltoload and load scene 4.
 */
using UnityEngine;

public class PauseGUI : MonoBehaviour {
	
	public GUIStyle pauseBtn;
	public GUIStyle pausePanel;
	public GUIStyle restartBtn;
	public GUIStyle mainmenuBtn;
	public GUIStyle resumeBtn;
	public Rect pauseBtnR;
	public Rect pausePanelR;
	public Rect restartBtnR;
	public Rect mainmenuBtnR;
	public Rect resumeBtnR;
	
	float native_width = 1280f;
	float native_height = 800f;
	public bool pauseToggle;
	public AudioSource trainSound;
	bool adToggle;
	public bool once;
	// Use this for initialization
	void Start () {
		once = false;
		adToggle = true;
		trainSound = GameObject.Find("SpeedHandler").GetComponent<AudioSource>();
		pauseToggle = false;
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		// Rects are authored in 1280x800 design pixels; on a 1920x1080 screen rx = 1.5 and ry =
		// 1.35 stretch them to fit.
		float rx = Screen.width / native_width;
	    float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry,1)); 
		if(!pauseToggle && GameOverGUI.gameOver==false)
		{
			if(GUI.Button(pauseBtnR, string.Empty, pauseBtn))
			{
				adToggle = true;
				pauseToggle = !pauseToggle;
			}
		}
		//pause toggle
		if(pauseToggle)
		{
			trainSound.mute = true;
			Time.timeScale = 0f;
			// Both branches set once, and only Start resets it, so an ad is tried at most once per
			// scene load however often the game is paused.
			if(!once)
			{
				if(UnityEngine.Advertisements.Advertisement.IsReady())
				{
					UnityEngine.Advertisements.Advertisement.Show();
					once = true;
				}
				else{
					AdsManager.Instance.ShowAppLovin();
					once = true;
				}
			}

			//panel
			GUI.Box(pausePanelR, string.Empty, pausePanel);
			
			//buttons
			if(GUI.Button(resumeBtnR, "Resume", resumeBtn))
			{
				pauseToggle = false;
				
			}
			if(GUI.Button(restartBtnR, "Restart", restartBtn))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(mainmenuBtnR, "Main Menu", mainmenuBtn))
			{
				switchCar.leveltoload = 0;
				Application.LoadLevel(4);
				
			}
		}
		else if(!pauseToggle)
		{
			// Runs every GUI pass while unpaused, undoing the freeze and mute as soon as Resume
			// clears pauseToggle.
			Time.timeScale = 1f;
			trainSound.mute = false;
		}
	}
}
