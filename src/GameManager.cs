/*
 * Runs one gameplay scene. On start it shows the level chosen in the menu, or hides the level
 * object in endless mode. Each frame it applies the saved steering mode and, in a time trial,
 * counts down a clock. It also watches Respawn's fail and complete flags to open the result
 * panels, play ads and save progress. Mode flags and the level number come from gamecomplete,
 * whose instance must exist when this scene starts. The failOnce flag lets only the first outcome
 * of a run open a panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	public GameObject failPanel;
	public GameObject gamepanel;
	public GameObject completePanel;
	public GameObject PausePanel;
	public GameObject LevelParent;
	public GameObject LevelsLevel;
	/// <summary>
	/// Seconds left in a time trial. It is set once from the level number, then reduced by the
	/// frame time while it is not negative.
	/// </summary>
	private float timer;
	public Text timerText;	
	public Image TimerImage;	
	float minutes;
	float seconds;
	public GameObject startPanel;
	/// <summary>
	/// Stays false until Okay is pressed. The time-trial clock only runs while it is true.
	/// </summary>
	public bool start;
	public static GameManager instance;
	private bool isPause;
	/// <summary>
	/// Lets the starting time be assigned only on the first counting frame, so later frames keep
	/// counting down instead of resetting.
	/// </summary>
	private bool once;
	public Text DistanceText;

	public GameObject steeringControlBtn1,buttonsControlBtn1,tiltcontrolbtn1;
	public bool instantiationBOOL;

	public Material otherSkybox,SKYBOX,DefaultSky;

	/// <summary>
	/// Set by whichever of fail or complete is handled first, so no later frame opens another
	/// result panel.
	/// </summary>
	private bool failOnce;


	// Use this for initialization
	void Start () {
		// Time scale is global and PauseGame sets it to 0, so a reload from the pause panel would
		// otherwise start frozen.
		Time.timeScale = 1;
		failOnce = false;
		instance = this;
		instantiationBOOL = false;
		if (gamecomplete.instance.EndlessCompaign == false) {
			// Level n is child n-1 of LevelsLevel, so level 1 uses the first child. currentlevel
			// must lie between 1 and the child count.
			LevelParent = LevelsLevel.transform.GetChild (gamecomplete.currentlevel - 1).gameObject;
			LevelParent.SetActive (true);
		} else {
			LevelParent.SetActive (false);
		}		
		start = false;
		gamepanel.SetActive (false);
		failPanel.SetActive (false);
		completePanel.SetActive (false);
		if (gamecomplete.instance.EndlessCompaign == false) {
			startPanel.SetActive (true);
		}
		once = true;
		// The distance label is the level number with "KM" appended, so level 3 shows "3KM".
		DistanceText.text = gamecomplete.currentlevel.ToString()+"KM";


		AdsManager.Instance.HideBanner ();

	}
	
	// Update is called once per frame
	void Update () {
		// The mapping is 0 = buttons (both flags off), 1 = tilt, 2 = steering wheel. It is
		// re-applied every frame, so a change made from the pause panel takes effect at once. Any
		// other value leaves the settings untouched.
		if (PlayerPrefs.GetInt ("ControllerType") == 0) {
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		} else if (PlayerPrefs.GetInt ("ControllerType") == 1) {
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			RCC_Settings.Instance.useAccelerometerForSteering = true;
		} 
		else if (PlayerPrefs.GetInt ("ControllerType") == 2) {
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		}
		if (gamecomplete.instance.EndlessCompaign == false) {
			if (gamecomplete.instance.TimeCompaign && start) {
				timerText.enabled = true;
				TimerImage.enabled = true;
				// The starting time is 30 seconds per level, so level 4 gets 120 seconds and shows
				// 02:00. Levels outside 1 to 10 leave timer at its default.
				if (gamecomplete.currentlevel == 1 && once == true) {
					timer = 30;
					once = false;
				}
				if (gamecomplete.currentlevel == 2 && once == true) {
					timer = 60;
					once = false;
				}
				if (gamecomplete.currentlevel == 3 && once == true) {
					timer = 90;
					once = false;
				}
				if (gamecomplete.currentlevel == 4 && once == true) {
					timer = 120;
					once = false;
				}
				if (gamecomplete.currentlevel == 5 && once == true) {
					timer = 150;
					once = false;
				}
				if (gamecomplete.currentlevel == 6 && once == true) {
					timer = 180;
					once = false;
				}
				if (gamecomplete.currentlevel == 7 && once == true) {
					timer = 210;
					once = false;
				}
				if (gamecomplete.currentlevel == 8 && once == true) {
					timer = 240;
					once = false;
				}
				if (gamecomplete.currentlevel == 9 && once == true) {
					timer = 270;
					once = false;
				}
				if (gamecomplete.currentlevel == 10 && once == true) {
					timer = 300;
					once = false;
				}
				// Once timer drops below zero, counting stops and the last minutes and seconds
				// stay on screen. For example, 61.5 gives minutes 1 and seconds 1.5.
				if (timer >= 0f) {
					timer -= Time.deltaTime;

					minutes = Mathf.Floor (timer / 60);
					seconds = timer % 60;
					// A remainder such as 59.7 would round to "60" in the two-digit format, so it
					// is held at 59.
					if (seconds > 59) {
						seconds = 59;
					}

				}
				timerText.text = string.Format ("{00:00}:{1:00}", minutes, seconds);
				// A time trial hides the fuel container. The other non-endless modes show the fuel
				// tank and container instead.
				Respawn.instance.fuelContainer.SetActive (false);

			} else {
				timerText.enabled = false;
				TimerImage.enabled = false;
				Respawn.instance.fuelTank.enabled = true;
				Respawn.instance.fuelContainer.SetActive (true);
			}
		}
		if (gamecomplete.instance.EndlessCompaign) {
			timerText.enabled = false;
			TimerImage.enabled = false;
		}
		// isfail is cleared so the fail is consumed. failOnce then keeps the complete branch below
		// from also firing.
		if (Respawn.instance.isfail && !failOnce) {
			failOnce = true;
			Respawn.instance.isfail = false;
			gamepanel.SetActive (true);
			failPanel.SetActive (true);
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
			Respawn.instance.isfail = false;
		}
		if (Respawn.instance.iscomplete && !failOnce) {
			print (failOnce);
			failOnce = true;
			gamepanel.SetActive (true);
			completePanel.SetActive (true);
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();
			// Completing fuel-campaign level n saves "Leveln" = 1, which LevelSelection reads to
			// unlock level n+1. Only this branch clears iscomplete, and failOnce still prevents
			// repeats.
			if (gamecomplete.instance.fuelCompaign == true) {
				if (gamecomplete.currentlevel == 1) {
					PlayerPrefs.SetInt ("Level1", 1);
				}
				if (gamecomplete.currentlevel == 2) {
					PlayerPrefs.SetInt ("Level2", 1);
				}
				if (gamecomplete.currentlevel == 3) {
					PlayerPrefs.SetInt ("Level3", 1);
				}
				if (gamecomplete.currentlevel == 4) {
					PlayerPrefs.SetInt ("Level4", 1);
				}
				if (gamecomplete.currentlevel == 5) {
					PlayerPrefs.SetInt ("Level5", 1);
				}
				if (gamecomplete.currentlevel == 6) {
					PlayerPrefs.SetInt ("Level6", 1);
				}
				if (gamecomplete.currentlevel == 7) {
					PlayerPrefs.SetInt ("Level7", 1);
				}
				if (gamecomplete.currentlevel == 8) {
					PlayerPrefs.SetInt ("Level8", 1);
				}
				if (gamecomplete.currentlevel == 9) {
					PlayerPrefs.SetInt ("Level9", 1);
				}
				if (gamecomplete.currentlevel == 10) {
					PlayerPrefs.SetInt ("Level10", 1);
				}
				Respawn.instance.iscomplete = false;
			}
			// Time-trial levels use keys offset by 10, so completing level 3 saves "Level13".
			if (gamecomplete.instance.TimeCompaign == true) {
				if (gamecomplete.currentlevel == 1) {
					PlayerPrefs.SetInt ("Level11", 1);
				}
				if (gamecomplete.currentlevel == 2) {
					PlayerPrefs.SetInt ("Level12", 1);
				}
				if (gamecomplete.currentlevel == 3) {
					PlayerPrefs.SetInt ("Level13", 1);
				}
				if (gamecomplete.currentlevel == 4) {
					PlayerPrefs.SetInt ("Level14", 1);
				}
				if (gamecomplete.currentlevel == 5) {
					PlayerPrefs.SetInt ("Level15", 1);
				}
				if (gamecomplete.currentlevel == 6) {
					PlayerPrefs.SetInt ("Level16", 1);
				}
				if (gamecomplete.currentlevel == 7) {
					PlayerPrefs.SetInt ("Level17", 1);
				}
				if (gamecomplete.currentlevel == 8) {
					PlayerPrefs.SetInt ("Level18", 1);
				}
				if (gamecomplete.currentlevel == 9) {
					PlayerPrefs.SetInt ("Level19", 1);
				}
				if (gamecomplete.currentlevel == 10) {
					PlayerPrefs.SetInt ("Level20", 1);
				}
			}
		}


	}
	public void Restart(){
		
		// Reloads the current scene, so Start runs again and resets the timer, panels and flags.
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Okay(){
		startPanel.SetActive (false);	
		start = true;
	}
	public void PauseGame(){
		
		// One button both pauses and resumes. A time scale of 0 also stops Time.deltaTime, which
		// freezes the trial clock.
		isPause = !isPause;
		if (isPause) {
			gamepanel.SetActive (true);
			PausePanel.SetActive (true);
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();
			Time.timeScale = 0;
		}
		if (!isPause) {
			Time.timeScale = 1;
			gamepanel.SetActive (false);		
			PausePanel.SetActive (false);
			AdsManager.Instance.HideBanner ();
		}
	}
	public void MainMenu(){
		Application.LoadLevel ("mainmenu");
	}

	public void SteerringControl()
	{
		steeringControlBtn1.SetActive (true);
		buttonsControlBtn1.SetActive (false);
		tiltcontrolbtn1.SetActive (false);
		// Stores 2, which Update maps to steering-wheel steering on the next frame.
		PlayerPrefs.SetInt ("ControllerType", 2);
	}
	public void ButtonControl()
	{
		steeringControlBtn1.SetActive (false);
		buttonsControlBtn1.SetActive (true);
		tiltcontrolbtn1.SetActive (false);
		PlayerPrefs.SetInt ("ControllerType", 0);
	}
	public void tiltControl()
	{
		steeringControlBtn1.SetActive (false);
		buttonsControlBtn1.SetActive (false);
		tiltcontrolbtn1.SetActive (true);
		PlayerPrefs.SetInt ("ControllerType", 1);
	}
	public void Next()
	{
		// The static levleselect tells the menu's Start to open truck selection instead of the
		// main panel.
		gamecomplete.levleselect = true;
		Application.LoadLevel ("mainmenu");
	}
}
