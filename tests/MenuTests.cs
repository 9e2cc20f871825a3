/*
 * Checks the main menu's gamecomplete script in menus built by Scenes.MainMenu: how saved keys
 * shape the opening state, moves between panels, the sound switch, truck browsing and buying, the
 * choice of mode and level, and the stored control type. Store prices come from TruckPrices {0,
 * 500, 1000, 1500}. Quits, links, sounds and scene loads are counted from printed lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void MenuOpensFromSavedState () {
		PlayerPrefs.SetInt ("level", 3);
		PlayerPrefs.SetInt ("sound", 1);
		PlayerPrefs.SetInt ("ControllerType", 0);
		gamecomplete menu = Scenes.MainMenu ();
		// With level 3 saved, lock index 2 is expected hidden and index 3 still shown.
		Assert.False (menu.Locks [2].activeSelf);
		Assert.True (menu.Locks [3].activeSelf);
		// A saved sound value of 1 means off: the off sprite is shown and the audio listener is
		// paused.
		Assert.Same (menu.soundONOff [1], menu.soundBtn.GetComponent<Image> ().sprite);
		Assert.True (AudioListener.pause);
		// Opening the menu is expected to rewrite a saved ControllerType of 0 as 2 and to mark the
		// first truck as owned.
		Assert.Equal (2, PlayerPrefs.GetInt ("ControllerType"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Truck0"));
		Assert.True (menu.mainPanel.activeSelf);
		Assert.False (menu.TruckSelectionPanel.activeSelf);

		Play ("fuel", 1).Next ();
		menu = Scenes.MainMenu ();
		Assert.True (menu.TruckSelectionPanel.activeSelf);
		Assert.False (menu.mainPanel.activeSelf);
		// A second menu opens on the main panel again, so the flag that Next sets affects only the
		// next menu.
		Assert.True (Scenes.MainMenu ().mainPanel.activeSelf);
	}

	[Fact]
	public void ButtonsMoveBetweenPanels () {
		gamecomplete menu = Scenes.MainMenu ();
		menu.Buttons ("play");
		Assert.True (menu.TruckSelectionPanel.activeSelf);
		Assert.False (menu.mainPanel.activeSelf);
		menu.Truckselection ();
		// Back from a level-selection panel returns to truck selection, and back from truck
		// selection returns to the main panel.
		menu.Buttons ("back");
		Assert.True (menu.TruckSelectionPanel.activeSelf);
		Assert.False (menu.LevelSelectionPanel.activeSelf);
		menu.LevelSelectionTimeTrial ();
		menu.Buttons ("back");
		Assert.True (menu.TruckSelectionPanel.activeSelf);
		Assert.False (menu.levelSelectionTime.activeSelf);
		menu.Buttons ("back");
		Assert.True (menu.mainPanel.activeSelf);
		Assert.False (menu.TruckSelectionPanel.activeSelf);

		menu.Buttons ("setting");
		Assert.True (menu.settingPanel.activeSelf);
		menu.settingBcak ();
		Assert.False (menu.settingPanel.activeSelf);
		menu.Buttons ("shop");
		Assert.True (menu.shopPanel.activeSelf);
		Assert.False (menu.mainPanel.activeSelf);
		menu.Buttons ("back");
		Assert.False (menu.shopPanel.activeSelf);
		Assert.True (menu.mainPanel.activeSelf);

		// Quit first asks on its own panel; only quitYes is expected to quit.
		menu.Buttons ("quit");
		Assert.True (menu.quitPanel.activeSelf);
		Assert.False (menu.mainPanel.activeSelf);
		menu.Buttons ("quitNo");
		Assert.False (menu.quitPanel.activeSelf);
		Assert.True (menu.mainPanel.activeSelf);
		Assert.Equal (0, Printed ("Application.Quit"));
		menu.Buttons ("quitYes");
		Assert.Equal (1, Printed ("Application.Quit"));
		menu.Buttons ("rateUs");
		menu.Buttons ("more");
		Assert.Equal (1, Printed ("OpenURL https://play.google.com/store/apps/details?id=com.sampledev.truckdrive"));
		Assert.Equal (1, Printed ("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer"));
	}

	[Fact]
	public void SoundButtonFlipsSoundAndClickPlays () {
		gamecomplete menu = Scenes.MainMenu ();
		Image icon = menu.soundBtn.GetComponent<Image> ();
		Assert.Same (menu.soundONOff [0], icon.sprite);
		menu.Buttons ("sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Same (menu.soundONOff [1], icon.sprite);
		Assert.True (AudioListener.pause);
		menu.Buttons ("sound");
		// Passing a default of 1 means this 0 must have been stored, not just be missing.
		Assert.Equal (0, PlayerPrefs.GetInt ("sound", 1));
		Assert.Same (menu.soundONOff [0], icon.sprite);
		Assert.False (AudioListener.pause);
		menu.ButtonSound ();
		Assert.Equal (1, Printed ("PlayOneShot click"));
	}

	[Fact]
	public void TruckBrowsingWrapsAndShowsPlayOrBuy () {
		PlayerPrefs.SetInt ("Truck2", 1);
		gamecomplete menu = Scenes.MainMenu ();
		menu.leftRight ("right");
		// Right on the main panel leaves the index at 0, and browsing only starts once play opens
		// truck selection.
		Assert.Equal (0, menu.Truckindex);
		menu.Buttons ("play");
		menu.leftRight ("right");
		Assert.Equal (1, menu.Truckindex);
		Assert.True (menu.BuyButton.activeSelf);
		Assert.False (menu.playButtonTruck.activeSelf);
		menu.leftRight ("right");
		Assert.True (menu.playButtonTruck.activeSelf);
		// Truck2 was saved as owned, so it shows play instead of buy, and only its own lock button
		// is hidden.
		Assert.False (menu.BuyButton.activeSelf);
		Assert.False (menu.lockButton2.activeSelf);
		Assert.True (menu.lockButton1.activeSelf);
		menu.leftRight ("right");
		Assert.Equal (3, menu.Truckindex);
		menu.leftRight ("right");
		// Browsing wraps: right from index 3 goes to 0, and left from 0 goes back to 3.
		Assert.Equal (0, menu.Truckindex);
		menu.leftRight ("left");
		Assert.Equal (3, menu.Truckindex);
		int shown = 0;
		foreach (Transform truck in menu.Trucks.transform) {
			shown += truck.gameObject.activeSelf ? 1 : 0;
		}
		// Exactly one truck model is expected to be shown, the one at the current index.
		Assert.Equal (1, shown);
		Assert.True (menu.Trucks.transform.GetChild (3).gameObject.activeSelf);
		Assert.True (menu.BuyButton.activeSelf);
	}

	[Fact]
	public void BuyingNeedsTheWholePrice () {
		PlayerPrefs.SetFloat ("TotalMoney", 500);
		gamecomplete menu = Scenes.MainMenu ();
		menu.Buttons ("play");
		menu.leftRight ("right");
		menu.Buttons ("Buy");
		// 500 in money exactly covers truck 1's price of 500, so it leaves 0 and the truck is
		// marked owned.
		Assert.Equal (0, PlayerPrefs.GetFloat ("TotalMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Truck1"));
		Assert.False (menu.lockButton1.activeSelf);
		Assert.True (menu.playButtonTruck.activeSelf);
		Assert.False (menu.BuyButton.activeSelf);

		PlayerPrefs.SetFloat ("TotalMoney", 999);
		menu.leftRight ("right");
		menu.Buttons ("Buy");
		// 999 is short of truck 2's price of 1000, so nothing is taken and the not-enough panel
		// replaces the models until Ok.
		Assert.True (menu.notEnoughCoinsPanel.activeSelf);
		Assert.False (menu.Car_models.activeSelf);
		Assert.Equal (999, PlayerPrefs.GetFloat ("TotalMoney"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Truck2"));
		Assert.True (menu.BuyButton.activeSelf);
		menu.Buttons ("Ok");
		Assert.False (menu.notEnoughCoinsPanel.activeSelf);
		Assert.True (menu.Car_models.activeSelf);
	}

	[Fact]
	public void ModeChoiceSetsOneCampaign () {
		gamecomplete menu = Scenes.MainMenu ();
		menu.Buttons ("play");
		menu.leftRight ("left");
		menu.Truckselection ();
		Assert.True (menu.fuelCompaign);
		Assert.False (menu.TimeCompaign);
		// Left from truck 0 wraps to 3, and choosing the fuel campaign records that index as the
		// current truck.
		Assert.Equal (3, gamecomplete.currentTruck);
		Assert.True (menu.LevelSelectionPanel.activeSelf);
		Assert.False (menu.TruckSelectionPanel.activeSelf);

		menu.LevelSelectionTimeTrial ();
		Assert.True (menu.TimeCompaign);
		Assert.False (menu.fuelCompaign);
		Assert.True (menu.levelSelectionTime.activeSelf);

		menu.EndlessLessDrive ();
		Assert.True (menu.EndlessCompaign);
		// Endless sets its own flag but is expected to leave TimeCompaign as the previous choice
		// left it, and then load scene 2.
		Assert.True (menu.TimeCompaign);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Printed ("LoadLevel 2"));
	}

	[Fact]
	public void LevelChoiceLoadsTheGameScene () {
		gamecomplete menu = Scenes.MainMenu ();
		menu.Truckselection ();
		menu.levelselection (7);
		// Choosing a level records it, shows the loading panel and loads scene 2 once.
		Assert.Equal (7, gamecomplete.currentlevel);
		Assert.True (menu.LoadingScreenPanel.activeSelf);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Printed ("LoadLevel 2"));
	}

	[Fact]
	public void MenuControlButtonsStoreTheControlType () {
		gamecomplete menu = Scenes.MainMenu ();
		menu.ButtonControl ();
		// The three control buttons store 0, 1 and 2 and show only the matching button.
		Assert.Equal (0, PlayerPrefs.GetInt ("ControllerType"));
		Assert.True (menu.buttonsControlBtn1.activeSelf);
		Assert.False (menu.steeringControlBtn1.activeSelf);
		menu.tiltControl ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ControllerType"));
		Assert.True (menu.tiltcontrolbtn1.activeSelf);
		Assert.False (menu.buttonsControlBtn1.activeSelf);
		menu.SteerringControl ();
		Assert.Equal (2, PlayerPrefs.GetInt ("ControllerType"));
		Assert.True (menu.steeringControlBtn1.activeSelf);
		Assert.False (menu.tiltcontrolbtn1.activeSelf);
	}
}
