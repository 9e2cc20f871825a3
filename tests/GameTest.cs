using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh game: the scripts' static state is reset, and what the engine and the
/// ads print is kept to be read.
/// </summary>
public abstract class GameTest {
	readonly StringWriter printed = new StringWriter ();

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.pause = false;
		gamecomplete.currentlevel = 1;
		gamecomplete.currentTruck = 0;
		gamecomplete.levleselect = false;
		Respawn.instance = null;
		Application.LoadLevel (0);
		Console.SetOut (printed);
	}

	protected int Printed (string line) {
		return printed.ToString ().Split (Environment.NewLine).Count (l => l == line);
	}

	// Opens the menu, picks the mode and the level as a player would, and builds the game scene.
	protected static GameManager Play (string mode, int level) {
		gamecomplete menu = Scenes.MainMenu ();
		if (mode == "endless") {
			menu.EndlessLessDrive ();
		} else {
			if (mode == "fuel") {
				menu.Truckselection ();
			} else {
				menu.LevelSelectionTimeTrial ();
			}
			menu.levelselection (level);
		}
		return Scenes.Game ();
	}
}
