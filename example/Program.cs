using System;
using UnityEngine;

/// <summary>
/// The start: loads the main menu and plays one round as a player would, printing what the
/// scripts did, read from their own state. A tap on an NGUI button is a call of the script's
/// public method, as NGUI makes it; the GUI buttons get taps at screen points.
/// </summary>
public static class Program
{
	static void Main()
	{
		Scenes.Add();
		Application.LoadLevel(0);
		Engine.Frame(0.02f);
		Console.WriteLine("Scene " + Application.loadedLevelName);

		GameObject.Find("MainMenu").GetComponent<MainMenuScript>().clickPlay();
		Console.WriteLine("Play: scene " + Application.loadedLevelName);
		Engine.Frame(0.02f);
		var select = GameObject.Find("SelectTrain").GetComponent<switchCar>();
		select.nextTrain();
		Engine.Frame(0.02f);
		Console.WriteLine("Next train: " + switchCar.index + ", " + select.trainLabel.text);
		select.startGame();
		Console.WriteLine("Start game: leveltoload " + switchCar.leveltoload + ", scene " + Application.loadedLevelName);
		Engine.Frame(0.02f);
		Console.WriteLine("Loaded scene " + Application.loadedLevelName);
		Engine.Frame(0.02f);

		var speed = GameObject.Find("SpeedHandler").GetComponent<NavAgentHelper>();
		var car1 = GameObject.Find("Car1");
		speed.speedUp();
		speed.speedUp();
		Engine.Run(1);
		Console.WriteLine("Speed up: speed " + car1.GetComponent<NavMeshAgent>().speed + ", Car1 at z " + car1.transform.position.z.ToString("F1"));

		var drop = GameObject.Find("StationStop").GetComponent<dropPassengers>();
		var train = GameObject.Find("Train").GetComponent<Passengers>();
		speed.speedDown();
		Console.WriteLine("Slow down in the station: speed " + NavAgentHelper.speed);
		for (int frame = 0, seen = 0; frame < 1000 && (seen == 0 || drop.randomNum > 0); frame++)
		{
			Engine.Frame(0.02f);
			if (drop.numDropped > seen)
			{
				seen = drop.numDropped;
				Console.WriteLine("  " + drop.passengerdropLabel.text + ", on board " + train.onBoard);
			}
		}

		for (int i = 0; i < 5; i++)
			speed.speedUp();
		Console.WriteLine("Speed up: speed " + NavAgentHelper.speed);
		for (int frame = 0; frame < 1500 && !GameOverGUI.gameOver; frame++)
			Engine.Frame(0.02f);
		Console.WriteLine("Into the turn: game over " + GameOverGUI.gameOver + ", Car1's agent enabled " + car1.GetComponent<NavMeshAgent>().enabled
			+ ", its body kinematic " + car1.GetComponent<Rigidbody>().isKinematic);

		Scenes.Tap(Scenes.menuR);
		Console.WriteLine("Main Menu: leveltoload " + switchCar.leveltoload + ", scene " + Application.loadedLevelName);
		Engine.Frame(0.02f);
		Console.WriteLine("Loaded scene " + Application.loadedLevelName);
	}
}
