/*
 * Checks GameManager in game scenes built by GameTest.Play: what each mode shows at start,
 * steering choices applied on a frame, the time-trial countdown under pause, and fail and complete
 * outcomes with their saved unlock keys. Outcomes are raised through the Respawn.instance flags.
 * Ad calls and scene loads are counted from the printed lines, which build up over the whole test.
 */
using UnityEngine;
using Xunit;

public class GameTests : GameTest {
	[Fact]
	public void GameControlsApplyToSteeringEachFrame () {
		GameManager game = Play ("fuel", 1);
		game.ButtonControl ();
		Assert.True (game.buttonsControlBtn1.activeSelf);
		Assert.False (game.steeringControlBtn1.activeSelf);
		Scenes.Frame (game, 0.1f);
		// The switches are read only after a Frame, because the test expects Update, not the
		// button, to apply the chosen control.
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering);
		game.tiltControl ();
		Scenes.Frame (game, 0.1f);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
		game.SteerringControl ();
		Scenes.Frame (game, 0.1f);
		Assert.True (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering);
		// A ControllerType of 5 matches none of the three controls, so both switches are expected
		// to keep their last values, including the one set directly here.
		PlayerPrefs.SetInt ("ControllerType", 5);
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		Scenes.Frame (game, 0.1f);
		Assert.True (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
	}

	[Fact]
	public void GameStartShowsTheChosenLevel () {
		GameManager game = Play ("fuel", 3);
		// Level 3 is child index 2 of LevelsLevel and becomes LevelParent, while its neighbour at
		// index 1 stays hidden.
		Assert.Same (game.LevelsLevel.transform.GetChild (2).gameObject, game.LevelParent);
		Assert.True (game.LevelParent.activeSelf);
		Assert.False (game.LevelsLevel.transform.GetChild (1).gameObject.activeSelf);
		Assert.True (game.startPanel.activeSelf);
		Assert.False (game.completePanel.activeSelf);
		Assert.Equal ("3KM", game.DistanceText.text);

		game = Play ("endless", 3);
		Assert.False (game.LevelParent.activeSelf);
		Assert.False (game.startPanel.activeSelf);
		Scenes.Frame (game, 0.1f);
		Assert.False (game.timerText.enabled);
	}

	[Fact]
	public void TimeTrialCountsDownAndFuelRunShowsTheGauge () {
		GameManager game = Play ("time", 4);
		game.Okay ();
		Assert.False (game.startPanel.activeSelf);
		Scenes.Frame (game, 0.4f);
		Assert.Equal ("01:59", game.timerText.text);
		Assert.True (game.timerText.enabled);
		Assert.False (Respawn.instance.fuelContainer.activeSelf);

		game = Play ("fuel", 4);
		game.Okay ();
		Scenes.Frame (game, 0.4f);
		Assert.False (game.timerText.enabled);
		Assert.True (Respawn.instance.fuelContainer.activeSelf);
		Assert.True (Respawn.instance.fuelTank.enabled);
	}

	[Fact]
	public void PauseHaltsTheCountdownUntilResumed () {
		GameManager game = Play ("time", 1);
		game.Okay ();
		Scenes.Frame (game, 1);
		Assert.Equal ("00:29", game.timerText.text);
		game.PauseGame ();
		Assert.True (game.PausePanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// Pause sets Time.timeScale to 0, and deltaTime is unscaledDeltaTime times timeScale, so
		// this 5 s frame counts 0 s and the text stays 00:29.
		Scenes.Frame (game, 5);
		Assert.Equal ("00:29", game.timerText.text);
		game.PauseGame ();
		Assert.False (game.PausePanel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Scenes.Frame (game, 1);
		Assert.Equal ("00:28", game.timerText.text);
	}

	[Fact]
	public void FailShowsOnceAndBlocksCompletion () {
		GameManager game = Play ("fuel", 1);
		Respawn.instance.isfail = true;
		Scenes.Frame (game, 0.1f);
		Assert.True (game.failPanel.activeSelf);
		// Showing the fail panel clears isfail, so raising both flags again must neither print a
		// second fail ad nor complete the level.
		Assert.False (Respawn.instance.isfail);
		Respawn.instance.isfail = true;
		Respawn.instance.iscomplete = true;
		Scenes.Frame (game, 0.1f);
		Assert.Equal (1, Printed ("FailAd_Heyzapp_Admob_Unity_Applovin_Startapp"));
		Assert.False (game.completePanel.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Level1"));
	}

	[Fact]
	public void CompleteUnlocksTheNextLevelOfItsMode () {
		GameManager game = Play ("time", 2);
		Respawn.instance.iscomplete = true;
		Scenes.Frame (game, 0.1f);
		Assert.True (game.completePanel.activeSelf);
		// The same level number saves a different key per mode: time-trial level 2 saves Level12,
		// while fuel level 2 saves Level2.
		Assert.Equal (1, PlayerPrefs.GetInt ("Level12"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Level2"));

		game = Play ("fuel", 2);
		Respawn.instance.iscomplete = true;
		Scenes.Frame (game, 0.1f);
		Scenes.Frame (game, 0.1f);
		Assert.True (game.completePanel.activeSelf);
		// Three frames run with iscomplete raised across both games, yet only two complete ads are
		// expected, so the repeat frame adds none.
		Assert.Equal (2, Printed ("CompleteAd_Unity_Admob_Applovin_StartAppIntertitial"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2"));
	}

	[Fact]
	public void RestartMainMenuAndNextLoadTheirScenes () {
		GameManager game = Play ("fuel", 1);
		game.Restart ();
		// Play's fuel path already loaded scene 2 through levelselection, so Restart's load is the
		// second printed.
		Assert.Equal (2, Printed ("LoadLevel 2"));
		game.MainMenu ();
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Assert.False (gamecomplete.levleselect);
		game.Next ();
		// MainMenu and Next both load "mainmenu", but only Next is expected to set levleselect.
		Assert.Equal (2, Printed ("LoadLevel mainmenu"));
		Assert.True (gamecomplete.levleselect);
	}
}
