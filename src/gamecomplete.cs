/*
 * Drives the main menu: panel navigation, browsing, buying and picking trucks, choosing the fuel,
 * time-trial or endless mode, picking a level, sound and control type. The level, truck and
 * return-to-selection choices are kept in static fields, and GameManager reads the mode flags
 * through the static instance. Money, owned trucks, unlocks, sound and control type are stored in
 * PlayerPrefs. Choosing a level stores it, then starts loadLevel, which loads build scene 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class gamecomplete : MonoBehaviour {
	public GameObject shopPanel;
	/// <summary>
	/// At start, the first PlayerPrefs "level" entries are hidden, so that count must not exceed
	/// the array length.
	/// </summary>
	public GameObject[] Locks;

	public GameObject Car_models;
	public static int currentTruck;
	public GameObject playButton,playButtonTruck,BuyButton,mainPanel,TruckSelectionPanel,LevelSelectionPanel,quitPanel,settingPanel,notEnoughCoinsPanel,LoadingScreenPanel;
	public static int currentlevel=1;
	public GameObject soundBtn;
	/// <summary>
	/// Indexed by Truckindex when buying, so it needs an entry for each index 0 to 3.
	/// </summary>
	public List<int> TruckPrices;

	public GameObject Truck1,Truck2,Truck3,rightButton,LeftButton;
	public int Truckindex;
	public static bool isSound;
	public AudioSource audio;
	public AudioClip Buttonaudiclip;
	public Sprite[] musicONOff;
	public Sprite[] soundONOff;
	public GameObject lvls,lockButton1,lockButton2,lockButton3,Trucks;
	/// <summary>
	/// Set by GameManager.Next and cleared at the end of Start, so only one menu visit opens
	/// straight into truck selection.
	/// </summary>
	public static bool levleselect;
	public static int color;


	/// <summary>
	/// Truckselection and LevelSelectionTimeTrial each set one of these and clear the other two.
	/// EndlessLessDrive only sets EndlessCompaign.
	/// </summary>
	public bool fuelCompaign;
	public bool TimeCompaign;
	public bool EndlessCompaign;
	public GameObject levelSelectionTime;

	public static gamecomplete instance;

	public GameObject EnvSelection;
	public bool env_1,env_2;

	public GameObject steeringControlBtn1,buttonsControlBtn1,tiltcontrolbtn1;
	// Use this for initialization
	void Start () {
		instance = this;
		env_2 = false;
		env_1 = false;
		EndlessCompaign = false;


		// A missing "level" key reads as 0, so no lock is hidden.
		for (int i = 0; i < PlayerPrefs.GetInt ("level"); i++) {
			Locks [i].SetActive (false);
		}

		// The control type is reset to steering wheel (2) every time the menu starts, overriding
		// any earlier choice.
		PlayerPrefs.SetInt("ControllerType",2);
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if (levleselect == true) {
			mainPanel.SetActive (false);
			TruckSelectionPanel.SetActive (true);
			LevelSelectionPanel.SetActive (false);

		} else{
			
			mainPanel.SetActive (true);

		}
		Truckindex = 0;


		// A stored 0, or no key at all, means sound on; 1 means off. Pausing the AudioListener
		// mutes everything.
		isSound = (PlayerPrefs.GetInt ("sound", 0) == 0);
		if (isSound) {
			soundBtn.GetComponent<Image> ().sprite = soundONOff [0];
		} else {
			soundBtn.GetComponent<Image> ().sprite = soundONOff [1];
			print ("sound off");
		}
		AudioListener.pause = !isSound;
		// Truck 0 and Car 0 are marked owned so the default vehicle can always be played.
		PlayerPrefs.SetInt ("Truck0", 1);
		PlayerPrefs.SetInt ("Car0", 1);
		levleselect = false;
		levelSelectionTime.SetActive (false);

		AdsManager.Instance.ShowBannerAtTop ();
	}
	public IEnumerator crossLoading(){
		yield return new WaitForSeconds (2);
	}

	// Update is called once per frame
	void Update ()
    {
	}
	public void ButtonSound()
	{
		GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1.0f);
	}

	/// <summary>
	/// Dispatches on the name passed by a UI button. "back" closes the first open panel in the
	/// checked order and reopens the one before it, and does nothing on the main panel.
	/// </summary>
	public void Buttons(string btn_name)
	{
		if (btn_name == "play") 
		{			
			TruckSelectionPanel.SetActive (true);
			mainPanel.SetActive (false);
			AdsManager.Instance.ShowInterstitial ();
		} 



		if (btn_name == "back") 
		{
			if (mainPanel.activeSelf) 
			{
				
			} 
			else if (quitPanel.activeSelf) 
			{
				mainPanel.SetActive (true);
				quitPanel.SetActive (false);
			}
			else if (settingPanel.activeSelf) {
				mainPanel.SetActive (true);
				settingPanel.SetActive (false);
			} else if (TruckSelectionPanel.activeSelf) {
				mainPanel.SetActive (true);
				TruckSelectionPanel.SetActive (false);

			} else if (LevelSelectionPanel.activeSelf) {
				LevelSelectionPanel.SetActive (false);
				TruckSelectionPanel.SetActive (true);
				quitPanel.SetActive (false);

			}  else if (levelSelectionTime.activeSelf) {
				levelSelectionTime.SetActive (false);
				TruckSelectionPanel.SetActive (true);
				quitPanel.SetActive (false);
			}
			else if (shopPanel.activeSelf) {
				shopPanel.SetActive (false);
				mainPanel.SetActive (true);
			}
		}
		else if (btn_name == "setting") {
			settingPanel.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
		}
		else if (btn_name == "shop") {
			shopPanel.SetActive (true);
			mainPanel.SetActive (false);
		}else if (btn_name == "quit") {
			quitPanel.SetActive (true);
			mainPanel.SetActive (false);
			AdsManager.Instance.ShowAppLovin();
		} 

		else if (btn_name == "quitYes") 
		{
			
			Application.Quit ();
		} 
		else if (btn_name == "quitNo") 
		{
			quitPanel.SetActive (false);
			mainPanel.SetActive (true);
		}
		else if (btn_name == "Ok") 
		{
			notEnoughCoinsPanel.SetActive (false);
			Car_models.SetActive (true);
			print ("not enough coins closed");
		}
		else if (btn_name == "Buy") 
		{
			print ("Buy Button should be active");
			// Compares the saved float money with the browsed truck's price. With 500 money and a
			// price of 300, 200 remains and "Truck" plus the index is saved as 1.
			if (PlayerPrefs.GetFloat ("TotalMoney") >= TruckPrices [Truckindex]) {
				PlayerPrefs.SetFloat ("TotalMoney", PlayerPrefs.GetFloat ("TotalMoney") - TruckPrices [Truckindex]);
				PlayerPrefs.SetInt ("Truck" + Truckindex, 1);

				if (PlayerPrefs.GetInt ("Truck1") == 1) {
					lockButton1.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("Truck2") == 1) {
					lockButton2.SetActive (false);
				}
				playButtonTruck.SetActive (true);
				BuyButton.SetActive (false);
			} else {
				notEnoughCoinsPanel.SetActive (true);
				Car_models.SetActive (false);
				print ("not enough coins pannel");
			}
		}
			 else if (btn_name == "rateUs") 
				{
			print ("RateButton Pressed");
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.truckdrive");   
				} 
				else if (btn_name == "more") 
				{			
					print ("MoreButton Pressed");
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");   	
				} 
				else if (btn_name == "sound") 
				{		
				// The stored value is the inverse of isSound: 0 is saved for on and 1 for off.
				isSound = !isSound;
				if (isSound) 
				{
					PlayerPrefs.SetInt ("sound", 0);
					soundBtn.GetComponent<Image> ().sprite = soundONOff[0];
					print ("sound on");
				} else 
				{
					PlayerPrefs.SetInt ("sound", 1);
					soundBtn.GetComponent<Image> ().sprite = soundONOff[1];
					print ("sound off");
				}		
				AudioListener.pause = !isSound;
			}
		}



	/// <summary>
	/// The level number goes into the static currentlevel before loading, so GameManager can pick
	/// the matching child level.
	/// </summary>
	public void levelselection(int level)
	{

		currentlevel = level;
		LoadingScreenPanel.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
		StartCoroutine ("loadLevel");	
		print (currentlevel);
	}
	/// <summary>
	/// Loads the scene at build index 2, then waits five seconds and hides the selection and
	/// loading panels.
	/// </summary>
	public IEnumerator loadLevel(){
		Application.LoadLevel (2);
		yield return new WaitForSeconds (5f);
		LevelSelectionPanel.SetActive (false);
		levelSelectionTime.SetActive (false);
		LoadingScreenPanel.SetActive (false);
	}

	public void Truckselection(){
		fuelCompaign = true;
		TimeCompaign = false;
		EndlessCompaign = false;
		Debug.Log ("fuel" + fuelCompaign);
		// Copies the browsed index into the static field so it is still available after the scene
		// change.
		currentTruck = Truckindex;
		LevelSelectionPanel.SetActive (true);
		TruckSelectionPanel.SetActive (false);
		AdsManager.Instance.ShowInterstitial ();
		print (currentTruck);
	}
	/// <summary>
	/// Acts only while truck selection is showing. It steps the index, clears lock buttons for
	/// owned trucks, shows only the chosen child of Trucks, and picks Play or Buy.
	/// </summary>
	public void leftRight(string indx){
		if (TruckSelectionPanel.activeSelf == true) {
			if (indx == "right") {
				Truckindex++;

				if (PlayerPrefs.GetInt ("Truck1") == 1) {
					lockButton1.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("Truck2") == 1) {
					lockButton2.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("Truck3") == 1) {
					lockButton3.SetActive (false);
				}

			} else if (indx == "left") {
				Truckindex--;
				if (PlayerPrefs.GetInt ("Truck1") == 1) {
					lockButton1.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("Truck2") == 1) {
					lockButton2.SetActive (false);
				}
				if (PlayerPrefs.GetInt ("Truck3") == 1) {
					lockButton3.SetActive (false);
				}
			}
			// Going right wraps 3 to 0 and going left wraps 0 to 3. Trucks needs at least four children.
			if (Truckindex > 3) {
				Truckindex = 0;
			} else if (Truckindex < 0) {
				Truckindex = 3;
			}



			foreach (Transform item in Trucks.transform) {
				item.gameObject.SetActive (false);
			}
			Trucks.transform.GetChild (Truckindex).gameObject.SetActive (true);

	// Truck 0 always counts as owned. For example, index 2 with "Truck2" unset shows Buy.
	if (PlayerPrefs.GetInt ("Truck" + Truckindex) == 1 || Truckindex == 0) {
					playButtonTruck.SetActive (true);
					BuyButton.SetActive (false);
				} else {
					BuyButton.SetActive (true);
					playButtonTruck.SetActive (false);
				}
}
	}
	public void LevelSelectionTimeTrial(){
		fuelCompaign = false;
		TimeCompaign = true;
		EndlessCompaign = false;
		Debug.Log ("Time" + TimeCompaign);
		TruckSelectionPanel.SetActive (false);
		levelSelectionTime.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
	}
	/// <summary>
	/// Leaves currentlevel unchanged and loads the same gameplay scene as a numbered level.
	/// </summary>
	public void EndlessLessDrive(){
		EndlessCompaign = true;
		AdsManager.Instance.ShowInterstitial();
		StartCoroutine ("loadLevel");
	}

	/// <summary>
	/// Env1 and Env2 set opposite environment flags, then open truck selection.
	/// </summary>
	public void Env1(){
		env_1 = true;
		env_2 = false;
		TruckSelectionPanel.SetActive (true);
		mainPanel.SetActive (false);
	}

	public void Env2(){
		env_1 = false;
		env_2 = true;
		TruckSelectionPanel.SetActive (true);
		mainPanel.SetActive (false);
	}

	public void BackEnvSelection(){
		EnvSelection.SetActive (false);
		mainPanel.SetActive (true);
	}
	public void settingBcak()
	{
		mainPanel.SetActive (true);
		settingPanel.SetActive (false);
	}
	/// <summary>
	/// Uses the same values as GameManager's Update (2 = steering wheel, 0 = buttons, 1 = tilt) and
	/// highlights the matching button.
	/// </summary>
	public void SteerringControl()
	{
		steeringControlBtn1.SetActive (true);
		buttonsControlBtn1.SetActive (false);
		tiltcontrolbtn1.SetActive (false);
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

}
