using UnityEngine;

public class Passengers : MonoBehaviour {
	
	// How many passengers or cargo boxes the train carries. dropPassengers takes one off for each
	// drop.
	public int onBoard;
}
