/*
 * Walks one player path through the menu, a fuel-campaign level and back to the menu, building
 * each scene with Scenes and printing what the panels and saved keys show through See.
 * Scenes.Frame runs Update once with a given frame length, as the engine's frame loop would.
 */
using System;
using UnityEngine;

// Plays one short path through the game as the engine would, and prints what a player sees.
gamecomplete menu = Scenes.MainMenu ();
See ("the menu opens on the main panel: " + menu.mainPanel.activeSelf);
menu.ButtonSound ();
menu.Buttons ("play");
See ("Play shows truck selection: " + menu.TruckSelectionPanel.activeSelf);
menu.Truckselection ();
See ("fuel campaign with truck " + gamecomplete.currentTruck + ", level selection shown: " + menu.LevelSelectionPanel.activeSelf);
menu.levelselection (1);
// levelselection loads scene 2, which clears the menu's objects, so the game scene is built fresh
// here.
GameManager game = Scenes.Game ();
See ("level " + gamecomplete.currentlevel + " (" + game.DistanceText.text + ") is shown: " + game.LevelsLevel.transform.GetChild (0).gameObject.activeSelf + ", start panel: " + game.startPanel.activeSelf);
game.Okay ();
for (int frame = 0; frame < 3; frame++) {
	Scenes.Frame (game, 0.5f);
}
See ("driving: fuel gauge shown " + Respawn.instance.fuelContainer.activeSelf + ", fuel tank on " + Respawn.instance.fuelTank.enabled);
// Raising the flag does what the level's finish would do, so the next frame should show the
// complete panel and print the saved Level1 key.
Respawn.instance.iscomplete = true;
Scenes.Frame (game, 0.5f);
See ("the finish: complete panel shown " + game.completePanel.activeSelf + ", Level1 saved " + PlayerPrefs.GetInt ("Level1"));
game.Next ();
menu = Scenes.MainMenu ();
See ("Next opens the menu on truck selection: " + menu.TruckSelectionPanel.activeSelf + ", main panel: " + menu.mainPanel.activeSelf);
LevelSelection levels = Scenes.LevelSelection ();
Scenes.Frame (levels, 0.5f);
// The level overlays start shown and cover locked levels, so a hidden overlay prints as an open
// level.
See ("level selection: level 2 open " + !levels.level02L.activeSelf + ", level 3 open " + !levels.level03L.activeSelf);

static void See (string what) {
	Console.WriteLine ("  => " + what);
}
