using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the scenes: each method builds a scene's objects as its scene file
/// would hold them, fills the scripts' public fields as the Inspector would, and calls Start. Art is
/// blank: plain objects, and sprites and clips with a name only.
/// </summary>
public static class Scenes {
	public static gamecomplete MainMenu () {
		GameObject controller = new GameObject ("MenuController");
		controller.AddComponent<AudioSource> ();
		gamecomplete menu = controller.AddComponent<gamecomplete> ();
		Fill (menu, false);
		foreach (GameObject shown in new [] { menu.Car_models, menu.playButtonTruck, menu.lockButton1, menu.lockButton2, menu.lockButton3, menu.Trucks, menu.soundBtn, menu.steeringControlBtn1 }) {
			shown.SetActive (true);
		}
		menu.Locks = Children (menu.LevelSelectionPanel, "Lock", 10, true);
		Children (menu.Trucks, "Truck", 4, false) [0].SetActive (true);
		menu.TruckPrices = new List<int> { 0, 500, 1000, 1500 };
		menu.soundBtn.AddComponent<Image> ();
		menu.soundONOff = new [] { new Sprite { name = "sound on" }, new Sprite { name = "sound off" } };
		menu.Buttonaudiclip = new AudioClip { name = "click" };
		controller.SendMessage ("Start");
		return menu;
	}

	public static GameManager Game () {
		GameManager game = new GameObject ("GameManager").AddComponent<GameManager> ();
		Fill (game, false);
		game.LevelsLevel.SetActive (true);
		game.LevelParent.SetActive (true);
		game.steeringControlBtn1.SetActive (true);
		Children (game.LevelsLevel, "Level", 10, false);
		game.timerText = new GameObject ("timerText").AddComponent<Text> ();
		game.TimerImage = new GameObject ("TimerImage").AddComponent<Image> ();
		game.DistanceText = new GameObject ("DistanceText").AddComponent<Text> ();
		Respawn respawn = new GameObject ("Respawn").AddComponent<Respawn> ();
		respawn.fuelContainer = new GameObject ("fuelContainer");
		respawn.fuelTank = new GameObject ("FuelTank").AddComponent<Behaviour> ();
		respawn.fuelTank.enabled = false;
		respawn.gameObject.SendMessage ("Start");
		game.gameObject.SendMessage ("Start");
		return game;
	}

	// The level overlays start shown; Update hides those whose level is unlocked.
	public static LevelSelection LevelSelection () {
		LevelSelection levels = new GameObject ("LevelSelection").AddComponent<LevelSelection> ();
		Fill (levels, true);
		levels.gameObject.SendMessage ("Start");
		return levels;
	}

	// A truck on the road, with the "pos" marker where the next road part goes.
	public static GameObject Road () {
		GameObject truck = new GameObject ("Truck");
		player driver = truck.AddComponent<player> ();
		driver.nextPart = new GameObject ("RoadPart");
		driver.nextPart.tag = "road";
		driver.nextPart.SetActive (false);
		GameObject pos = new GameObject ("NextPartPosition");
		pos.tag = "pos";
		pos.transform.position = new Vector3 (0, 0, 200);
		pos.transform.rotation = new Quaternion (0, 0.7071f, 0, 0.7071f);
		truck.AddComponent<cardestroy> ();
		truck.SendMessage ("Start");
		return truck;
	}

	// One frame of that many seconds: the engine calls Update on the script's object.
	public static void Frame (Component script, float seconds) {
		Time.unscaledDeltaTime = seconds;
		script.gameObject.SendMessage ("Update");
	}

	// Gives each GameObject field of the script a plain object of the field's name.
	static void Fill (MonoBehaviour script, bool active) {
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			if (field.FieldType == typeof (GameObject)) {
				GameObject obj = new GameObject (field.Name);
				obj.SetActive (active);
				field.SetValue (script, obj);
			}
		}
	}

	static GameObject[] Children (GameObject parent, string name, int count, bool active) {
		GameObject[] children = new GameObject[count];
		for (int i = 0; i < count; i++) {
			children [i] = new GameObject (name + i);
			children [i].SetActive (active);
			children [i].transform.SetParent (parent.transform);
		}
		return children;
	}
}
