using System;
using UnityEngine;

/// <summary>
/// The build's scene list, as the editor's build settings hold it, with the objects that each
/// scene holds and the scripts' public fields wired as the inspector sets them.
/// </summary>
public static class Scenes
{
	// The GUI's rects, in the 1280x800 layout.
	public static readonly Rect pauseR = new Rect(1180, 20, 80, 80), panelR = new Rect(440, 200, 400, 400),
		resumeR = new Rect(540, 240, 200, 80), restartR = new Rect(540, 360, 200, 80), menuR = new Rect(540, 480, 200, 80);

	public static void Add()
	{
		Engine.AddScene("MainMenu", () => Make("MainMenu").AddComponent<MainMenuScript>());
		Engine.AddScene("SelectTrain", SelectTrain);
		Engine.AddScene("Track1", () => Track(27));
		Engine.AddScene("Track2", () => Track(27));
		Engine.AddScene("Loading", () => Make("Loading").AddComponent<loadLevel>());
		Engine.AddScene("TrackCity", () => Track(12));
	}

	// A tap in the middle of a GUI button.
	public static void Tap(Rect r)
	{
		Engine.Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	static GameObject Make(string name, Vector3 at = default, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.transform.position = at;
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	static void SelectTrain()
	{
		var select = Make("SelectTrain").AddComponent<switchCar>();
		select.car1 = Make("PassengerTrain1");
		select.car2 = Make("PassengerTrain2");
		select.car3 = Make("CargoTrain");
		// As the scene is saved: the first model shown, the others hidden.
		select.car2.SetActive(false);
		select.car3.SetActive(false);
		select.trainLabel = Make("TrainLabel").AddComponent<UILabel>();
		Make("Back").AddComponent<backToMenu>();
	}

	// The waypoints ring a circle of radius 100, which the train enters at the origin heading +z;
	// the station lies across its first stretch and the turn at the seventh waypoint.
	static void Track(int waypoints)
	{
		var points = new GameObject[waypoints];
		for (int i = 0; i < waypoints; i++)
		{
			float a = 2 * MathF.PI * (i + 1) / waypoints;
			points[i] = Make("Waypoint" + i, new Vector3(100 - 100 * MathF.Cos(a), 0, 100 * MathF.Sin(a)));
		}
		var train = Make("Train");
		train.tag = "Train";
		train.AddComponent<Passengers>().onBoard = 4;
		var cars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			cars[i] = Make("Car" + (i + 1), new Vector3(0, 0, -6 * i), train);
			cars[i].AddComponent<NavMeshAgent>();
			var follow = cars[i].AddComponent<navmeshScriptPoint>();
			follow.target = points[0].transform;
			follow.targetss = points;
		}
		cars[0].tag = "turnTrigger";
		cars[0].AddComponent<Collider>().size = new Vector3(4, 2, 4);
		cars[0].AddComponent<Rigidbody>().isKinematic = true;
		var check = cars[0].AddComponent<detatchCheck>();
		check.car1 = cars[0];
		check.car2 = cars[1];
		check.car3 = cars[2];

		var handler = Make("SpeedHandler");
		handler.AddComponent<AudioSource>();
		handler.AddComponent<NavAgentHelper>();
		var pause = Make("PauseGUI").AddComponent<PauseGUI>();
		pause.pauseBtnR = pauseR;
		pause.pausePanelR = panelR;
		pause.resumeBtnR = resumeR;
		pause.restartBtnR = restartR;
		pause.mainmenuBtnR = menuR;
		var over = Make("GameOverGUI").AddComponent<GameOverGUI>();
		over.gameOverPanelR = panelR;
		over.restartBtnR = restartR;
		over.mainmenuBtnR = menuR;

		var station = Make("StationStop", new Vector3(1, 0, 20));
		var platform = station.AddComponent<Collider>();
		platform.size = new Vector3(20, 10, 30);
		platform.isTrigger = true;
		var drop = station.AddComponent<dropPassengers>();
		drop.dropPoint = Make("DropPoint", new Vector3(12, 0, 20), station);
		drop.prefabToDrop = Make(Application.loadedLevelName == "Track1" ? "Passenger" : "CargoBox");
		drop.prefabToDrop.SetActive(false);
		drop.passengerdropSprite = Make("DropSprite");
		drop.passengerdropLabel = drop.passengerdropSprite.AddComponent<UILabel>();
		Make("CheckRay", new Vector3(1, 0, 34), station).AddComponent<checkRay>();

		var turn = Make("Turn", points[6].transform.position);
		var bend = turn.AddComponent<Collider>();
		bend.size = new Vector3(30, 10, 30);
		bend.isTrigger = true;
		turn.AddComponent<triggerDetatch>();

		// Whichever train was chosen, this is it, with its headlight.
		var lights = Make("SwitchCar").AddComponent<switchCar>();
		lights.car1 = lights.car2 = lights.car3 = train;
		lights.headlightGo1 = lights.headlightGo2 = lights.headlightGo3 = Make("Headlight", default, train);
		Make("RainToggle").AddComponent<toggleRain>().Rain = Make("Rain");
	}
}
