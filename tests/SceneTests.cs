/*
 * Checks the level-selection overlays against the unlock keys, the road part spawned by the
 * truck's triggers, and which collisions remove an object. Each scene is built by Scenes and
 * driven with Scenes.Frame or SendMessage.
 */
using UnityEngine;
using Xunit;

public class SceneTests : GameTest {
	[Fact]
	public void LevelSelectionOpensLevelsFromUnlockKeys () {
		LevelSelection levels = Scenes.LevelSelection ();
		// Each overlay is expected to follow the key one below its own number: Level1 opens
		// level02 and Level11 opens level12, while Level10 alone leaves level12 shut.
		PlayerPrefs.SetInt ("Level10", 1);
		Scenes.Frame (levels, 0.1f);
		Assert.True (levels.level12L.activeSelf);
		Assert.True (levels.level02L.activeSelf);
		foreach (string key in new [] { "Level1", "Level9", "Level11", "Level19" }) {
			PlayerPrefs.SetInt (key, 1);
		}
		Scenes.Frame (levels, 0.1f);
		Assert.False (levels.level02L.activeSelf);
		Assert.False (levels.level10L.activeSelf);
		Assert.True (levels.level03L.activeSelf);
		Assert.False (levels.level12L.activeSelf);
		Assert.False (levels.level20L.activeSelf);
		Assert.True (levels.level13L.activeSelf);

		levels.MainMenu ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		levels.Levelselection ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void EnvTriggerSpawnsTheNextRoadPart () {
		GameObject truck = Scenes.Road ();
		Scenes.Frame (truck.transform, 0.1f);
		truck.SendMessage ("OnTriggerEnter", Collider ("Building", "Untagged"));
		// The template road part is inactive, and FindGameObjectWithTag finds only active objects,
		// so a match can only be a spawned copy.
		Assert.Null (GameObject.FindGameObjectWithTag ("road"));
		truck.SendMessage ("OnTriggerEnter", Collider ("RoadEnd", "env"));
		GameObject part = GameObject.FindGameObjectWithTag ("road");
		Transform pos = GameObject.FindGameObjectWithTag ("pos").transform;
		// Instantiate copies the tag and places the copy at the given pose, so the part should sit
		// exactly on the "pos" marker.
		Assert.Equal (pos.position, part.transform.position);
		Assert.Equal (pos.rotation, part.transform.rotation);
	}

	[Fact]
	public void OnlyTrafficIsDestroyed () {
		GameObject truck = Scenes.Road ();
		Collider car = Collider ("Car", "traffic");
		Collider wall = Collider ("Wall", "Untagged");
		truck.SendMessage ("OnTriggerEnter", car);
		truck.SendMessage ("OnTriggerEnter", wall);
		// Destroy both hides an object and removes it from the scene list, so the car is expected
		// to fail both checks while the wall stays.
		Assert.False (car.gameObject.activeSelf);
		Assert.Null (GameObject.FindGameObjectWithTag ("traffic"));
		Assert.True (wall.gameObject.activeSelf);
	}

	static Collider Collider (string name, string tag) {
		GameObject obj = new GameObject (name);
		obj.tag = tag;
		return obj.AddComponent<Collider> ();
	}
}
