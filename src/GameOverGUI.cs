using UnityEngine;

public class GameOverGUI : MonoBehaviour {
	
	public GUIStyle gameOverPanel;
	public GUIStyle restartBtn;
	public GUIStyle mainmenuBtn;
	public Rect gameOverPanelR;
	public Rect restartBtnR;
	public Rect mainmenuBtnR;
	
	float native_width = 1280f;
	float native_height = 800f;
	// Set by detatchCheck when the train derails; PauseGUI hides its pause button while it holds.
	public static bool gameOver;
	// Use this for initialization
	void Start () {
		// gameOver is static and would survive a scene load, so a restarted track would begin in
		// game over.
		gameOver = false;
	}
	
	void OnGUI()
	{
		float rx = Screen.width / native_width;
	    float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry,1)); 
		if(gameOver)
		{
			//panel
			GUI.Box(gameOverPanelR, string.Empty, gameOverPanel);
			
			//buttons
			if(GUI.Button(restartBtnR, "Restart", restartBtn))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(mainmenuBtnR, "Main Menu", mainmenuBtn))
			{
				// Through the loading scene, as PauseGUI's Main Menu.
				switchCar.leveltoload = 0;
				Application.LoadLevel(4);
			}
		}
	}
}
