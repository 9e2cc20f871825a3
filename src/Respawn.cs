using UnityEngine;

/// <summary>
/// Holds the level's outcome flags and fuel parts for GameManager. The level's own parts in its scene
/// raise isfail and iscomplete.
/// </summary>
public class Respawn : MonoBehaviour {
	public static Respawn instance;
	public bool isfail, iscomplete;
	// The fuel gauge, and the tank component that fuel runs enable.
	public GameObject fuelContainer;
	public Behaviour fuelTank;

	void Start () {
		instance = this;
	}
}
