/*
 * Drives the game's scripts through the scenes that Scenes.Add registers, with one xUnit fact for
 * each task of play and then facts for the limits those tasks rely on. A test loads a scene by
 * name and advances the engine with Engine.Frame or Engine.Run. It calls the scripts' public
 * methods the way NGUI taps would, taps the GUI rects through Scenes.Tap, and asserts on fields
 * and static state. Statics such as NavAgentHelper.speed, switchCar.index and GameOverGUI.gameOver
 * outlive a scene load, so a test either sets them itself or relies on a script's Start to reset
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in holds one static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the scripts as the example's scenes join them, then the rules that the
/// jobs rest on.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Builds the scene list once, so LoadLevel's indices are 0 MainMenu, 1 SelectTrain, 2 Track1,
	/// 3 Track2, 4 Loading and 5 TrackCity.
	/// </summary>
	static GameTests()
	{
		Scenes.Add();
	}

	/// <summary>
	/// The frame after loading runs Start on every new behaviour. Engine.Send skips behaviours that
	/// have not started, so without this frame no Update or trigger would reach them, and Start's
	/// resets would not have run yet.
	/// </summary>
	static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame(0.02f);
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so a missing or inactive name throws a
	/// NullReferenceException here.
	/// </summary>
	static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// Allows at most 1500 frames, which is 30 s of game time. The final assert fails the test if
	/// the condition never came true in that time.
	/// </summary>
	static void RunUntil(Func<bool> done)
	{
		for (int frame = 0; frame < 1500 && !done(); frame++)
			Engine.Frame(0.02f);
		Assert.True(done());
	}

	[Fact]
	public void MainMenuJob()
	{
		Load("MainMenu");
		Find<MainMenuScript>("MainMenu").moreGames();
		Assert.StartsWith("https://play.google.com/store/apps/developer", Engine.url);
		Find<MainMenuScript>("MainMenu").clickPlay();
		Assert.Equal(1, Application.loadedLevel);
		Engine.Frame(0.02f);
		Find<backToMenu>("Back").backToMENU();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// switchCar.index is static, so it is fixed at 1 first. From there, nextTrain cycles through
	/// 2, 3, 1, 2, 3.
	/// </summary>
	[Fact]
	public void TrainSelectionJob()
	{
		switchCar.index = 1;
		Load("SelectTrain");
		var select = Find<switchCar>("SelectTrain");
		foreach (int index in new[] { 2, 3, 1, 2, 3 })
		{
			select.nextTrain();
			Engine.Frame(0.02f);
			Assert.Equal(index, switchCar.index);
			Assert.Equal(new[] { index == 1, index == 2, index == 3 }, new[] { select.car1.activeSelf, select.car2.activeSelf, select.car3.activeSelf });
			Assert.Equal(index == 3 ? "Cargo Train" : "Passenger Train", select.trainLabel.text);
		}
		// The run ends on train 3. startGame sets leveltoload to 3 and loads Loading (4), and the
		// next frame's loadLevel.Start moves on to Track2 (3).
		select.startGame();
		Assert.Equal((3, 4), (switchCar.leveltoload, Application.loadedLevel));
		Engine.Frame(0.02f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SelectionRule_NextFromAnIndexOutsideGoesToTheFirst()
	{
		Load("SelectTrain");
		switchCar.index = 7;
		Find<switchCar>("SelectTrain").nextTrain();
		Assert.Equal(1, switchCar.index);
	}

	[Fact]
	public void DrivingJob()
	{
		// Set above zero so that the next assert shows Load's Start reset it.
		NavAgentHelper.speed = 20;
		Load("Track1");
		Assert.Equal(0, NavAgentHelper.speed);
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		var cars = new[] { "Car1", "Car2", "Car3" }.Select(GameObject.Find).ToArray();
		var from = cars.Select(car => car.transform.position).ToArray();
		// Two steps of 5 give speed 10, and 50 frames of 0.02 s carry each car at most 10 units.
		Engine.Run(1);
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(10, cars[i].GetComponent<NavMeshAgent>().speed);
			Assert.InRange(Vector3.Distance(from[i], cars[i].transform.position), 9, 10);
		}
		var car1 = Find<navmeshScriptPoint>("Car1");
		RunUntil(() => car1.count == 1);
		// Track1 has 27 waypoints, indexed 0 to 26. Putting Car1 on the last one makes count 27
		// after one frame, and the next frame wraps it to 0.
		car1.count = 26;
		car1.transform.position = car1.targetss[26].transform.position;
		Engine.Frame(0.02f);
		Assert.Equal(27, car1.count);
		Engine.Frame(0.02f);
		Assert.Equal(0, car1.count);
		NavAgentHelper.speed = 30;
		Engine.Frame(0.02f);
		Assert.Equal(15, car1.GetComponent<NavMeshAgent>().angularSpeed);
	}

	[Fact]
	public void SpeedRules()
	{
		Load("Track1");
		var helper = Find<NavAgentHelper>("SpeedHandler");
		// speedDown from 0 clamps at 0. Nine steps of 5 would make 45, which clamps to maxSpeed
		// 40.
		helper.speedDown();
		Assert.Equal(0, NavAgentHelper.speed);
		for (int i = 0; i < 9; i++)
			helper.speedUp();
		Assert.Equal(helper.maxSpeed, NavAgentHelper.speed);
	}

	[Fact]
	public void HeadlightsAndRainJob()
	{
		Load("Track1");
		var headlight = GameObject.Find("Train").transform.FindChild("Headlight").gameObject;
		var rain = Find<toggleRain>("RainToggle");
		foreach (bool on in new[] { true, false })
		{
			// Every headlight field in the scene points at the train's one Headlight child, so the
			// toggle reaches it whichever train was chosen.
			Find<switchCar>("SwitchCar").ToggleHeadlights();
			rain.Toggle();
			Engine.Frame(0.02f);
			Assert.Equal((on, on), (headlight.activeSelf, rain.Rain.activeSelf));
		}
	}

	[Fact]
	public void StationJob()
	{
		dropPassengers drop;
		Passengers train;
		int k;
		// At speed 5, the first drop comes between 1.4 s and 1.6 s. Later drops follow 1.5 s
		// apart. For example, with k = 3, 1.4 s then 1.7 s more bring the count to 3 and leave 1
		// on board.
		do // until a stop takes two or more, so that the gap between drops shows
		{
			Load("Track1");
			Find<NavAgentHelper>("SpeedHandler").speedUp();
			drop = Find<dropPassengers>("StationStop");
			train = Find<Passengers>("Train");
			Engine.Run(1.4f);
			Assert.Equal(0, drop.numDropped);
			Engine.Run(0.2f);
			Assert.Equal((1, 3), (drop.numDropped, train.onBoard));
			// The prefab itself is inactive, so Find returns the dropped copy.
			Assert.Equal(drop.dropPoint.transform.position, GameObject.Find("Passenger").transform.position);
			k = int.Parse(drop.passengerdropLabel.text.Split(" / ")[1]);
		} while (k < 2);
		Engine.Run(1.4f);
		Assert.Equal(1, drop.numDropped);
		Engine.Run(1.5f * (k - 2) + 0.2f);
		Assert.Equal((k, 4 - k), (drop.numDropped, train.onBoard));
		Assert.Equal("Passengers dropped: " + k + " / " + k, drop.passengerdropLabel.text);
		// After the train has long left, numDropped is back to 0.
		Engine.Run(100);
		Assert.Equal(0, drop.numDropped);
	}

	[Fact]
	public void StationRules()
	{
		// Outside Track1 the label counts cargo boxes.
		Load("Track2");
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		RunUntil(() => Find<dropPassengers>("StationStop").numDropped == 1);
		Assert.StartsWith("Cargo Boxes delivered: 1 / ", Find<dropPassengers>("StationStop").passengerdropLabel.text);

		// Nobody on board drops nothing.
		Load("Track1");
		Find<Passengers>("Train").onBoard = 0;
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		Engine.Run(10);
		Assert.Equal(0, Find<dropPassengers>("StationStop").numDropped);

		// Nothing drops while the train is faster than 5.
		Load("Track1");
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		Engine.Run(10);
		// At speed 10, Car1 passes the platform with nothing dropped, so all 4 stay on board for
		// the draws below.
		Assert.Equal((0, 4), (Find<dropPassengers>("StationStop").numDropped, Find<Passengers>("Train").onBoard));

		// Each stop takes between 1 and all on board.
		var car1 = GameObject.Find("Car1").transform;
		var taken = new SortedSet<int>();
		for (int i = 0; i < 60; i++)
		{
			// The station's centre, then a point outside its box: each pair of frames makes a
			// fresh enter. Sixty draws from 1 to 4 miss a value only with vanishing odds.
			car1.position = new Vector3(1, 0, 20);
			Engine.Frame(0.02f);
			taken.Add(Find<dropPassengers>("StationStop").randomNum);
			car1.position = new Vector3(1, 0, -50);
			Engine.Frame(0.02f);
		}
		Assert.Equal(new[] { 1, 2, 3, 4 }, taken);
	}

	[Fact]
	public void DerailmentJob()
	{
		Load("Track1");
		for (int i = 0; i < 6; i++)
			Find<NavAgentHelper>("SpeedHandler").speedUp();
		// Six steps give speed 30, fast enough to derail in Track1's turn.
		RunUntil(() => GameOverGUI.gameOver);
		foreach (var name in new[] { "Car1", "Car2", "Car3" })
		{
			var car = GameObject.Find(name);
			// After derailing, each car is left to its Rigidbody, so the next frame still moves
			// it.
			Assert.False(car.GetComponent<NavMeshAgent>().enabled || car.GetComponent<navmeshScriptPoint>().enabled || car.GetComponent<Rigidbody>().isKinematic);
			var at = car.transform.position;
			Engine.Frame(0.02f);
			Assert.NotEqual(at, car.transform.position);
		}
		// PauseGUI hides its button while gameOver holds, so the tap leaves timeScale at 1.
		Scenes.Tap(Scenes.pauseR);
		Assert.Equal(1, Time.timeScale);
		Assert.True(GameOverGUI.gameOver);
		Scenes.Tap(Scenes.restartR);
		// Restart reloads Track1, and the reloaded GameOverGUI's Start clears gameOver.
		Engine.Frame(0.02f);
		Assert.Equal("Track1", Application.loadedLevelName);
		Assert.False(GameOverGUI.gameOver);
		Assert.True(Find<NavMeshAgent>("Car1").enabled);
	}

	static detatchCheck IntoTheTurn(string track, float speed)
	{
		Load(track);
		// Set after Load, because NavAgentHelper.Start zeroes it.
		NavAgentHelper.speed = speed;
		var check = Find<detatchCheck>("Car1");
		check.transform.position = GameObject.Find("Turn").transform.position;
		// The first frame lets the trigger enter register, and the second lets the scripts react
		// to it.
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		return check;
	}

	[Fact]
	public void DerailmentRules()
	{
		// None at 29 on Track1, and leaving the turn clears detatch.
		var check = IntoTheTurn("Track1", 29);
		Assert.True(check.detatch);
		Assert.False(GameOverGUI.gameOver);
		check.transform.position = new Vector3(0, 0, -50);
		Engine.Frame(0.02f);
		Assert.False(check.detatch);

		// TrackCity derails at 20.
		IntoTheTurn("TrackCity", 20);
		Assert.True(GameOverGUI.gameOver);

		// Another scene never derails.
		Load("MainMenu");
		GameOverGUI.gameOver = false;
		var car = new GameObject("Car1");
		car.AddComponent<NavMeshAgent>().speed = 40;
		var other = car.AddComponent<detatchCheck>();
		Engine.Frame(0.02f);
		other.detatch = true;
		Engine.Frame(0.02f);
		Assert.False(GameOverGUI.gameOver);
	}

	[Fact]
	public void PauseJob()
	{
		Load("Track1");
		Find<NavAgentHelper>("SpeedHandler").speedUp();
		Engine.Run(0.5f);
		var car1 = GameObject.Find("Car1").transform;
		Scenes.Tap(Scenes.pauseR);
		var at = car1.position;
		Engine.Run(1);
		// With timeScale 0, deltaTime is 0, so agents do not move while paused.
		Assert.Equal((0, at, true), (Time.timeScale, car1.position, Find<AudioSource>("SpeedHandler").mute));
		Scenes.Tap(Scenes.resumeR);
		Engine.Run(0.5f);
		Assert.Equal((1, false), (Time.timeScale, Find<AudioSource>("SpeedHandler").mute));
		Assert.NotEqual(at, car1.position);

		Scenes.Tap(Scenes.pauseR);
		Scenes.Tap(Scenes.restartR);
		// Restart builds new objects, so Car1's transform differs from the old one.
		Assert.NotEqual(car1, GameObject.Find("Car1").transform);
		Assert.Equal("Track1", Application.loadedLevelName);

		Engine.Frame(0.02f);
		Scenes.Tap(Scenes.pauseR);
		Scenes.Tap(Scenes.menuR);
		// Main Menu goes through Loading (4) with leveltoload 0, and the next frame reaches
		// MainMenu.
		Assert.Equal((0, 4), (switchCar.leveltoload, Application.loadedLevel));
		Engine.Frame(0.02f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void RoadCarsJob()
	{
		Load("MainMenu");
		var target = new GameObject("Target");
		var car = new GameObject("RoadCar");
		car.AddComponent<NavMeshAgent>();
		car.AddComponent<navmeshScript>().target = target.transform;
		foreach (var at in new[] { new Vector3(0, 0, 50), new Vector3(30, 0, 50) })
		{
			target.transform.position = at;
			Engine.Run(6);
			// Each target is reached within 6 s, including after it moves 30 units sideways.
			Assert.Equal(at, car.transform.position);
		}

		var other = new GameObject("Car");
		other.AddComponent<NavMeshAgent>().speed = 10;
		var optimizer = new GameObject("Optimizer").AddComponent<speedOptimize>();
		optimizer.Car = other;
		var handle = new GameObject("SpeedHandle");
		handle.tag = "SpeedHandle";
		handle.AddComponent<Collider>();
		handle.transform.position = new Vector3(0, 0, 10);
		Engine.Frame(0.02f);
		// With the handle 10 units ahead the speed goes from 10 to 11. Placed 10 units behind, it
		// drops to 9.
		Assert.Equal(11, other.GetComponent<NavMeshAgent>().speed);
		handle.transform.position = new Vector3(0, 0, -10);
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		Assert.Equal(9, other.GetComponent<NavMeshAgent>().speed);
	}

	[Fact]
	public void MovingThingsJob()
	{
		Load("MainMenu");
		var station = new GameObject("Station");
		station.AddComponent<Station>();
		var mover = new GameObject("Mover").AddComponent<translate>();
		Engine.Run(5);
		// After 5 s, Station has moved about 10 units in z and the translate object about 25.
		// Station is gone once 10.1 s have passed.
		Assert.InRange(station.transform.position.z, 9.9f, 10.1f);
		Assert.InRange(mover.transform.position.z, 24.9f, 25.1f);
		Assert.NotNull(GameObject.Find("Station"));
		Engine.Run(5.1f);
		Assert.Null(GameObject.Find("Station"));
	}
}
