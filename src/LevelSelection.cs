/*
 * Keeps the level-select screen in step with saved progress. Every frame it reads the completion
 * keys written by GameManager and hides a level's lock object once the previous level is finished.
 * Two series are handled: Level1 to Level9 unlock levels 2 to 10, and Level11 to Level19 unlock
 * levels 12 to 20. Levels 1 and 11 have no lock field, so they are always open.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	/// <summary>
	/// Each levelNNL is the lock overlay for level NN. It is hidden when level NN-1 is saved as
	/// complete.
	/// </summary>
	public GameObject level02L;
	public GameObject level03L;
	public GameObject level04L;
	public GameObject level05L;
	public GameObject level06L;
	public GameObject level07L;
	public GameObject level08L;
	public GameObject level09L;
	public GameObject level10L;
	public GameObject level12L;
	public GameObject level13L;
	public GameObject level14L;
	public GameObject level15L;
	public GameObject level16L;
	public GameObject level17L;
	public GameObject level18L;
	public GameObject level19L;
	public GameObject level20L;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A missing key reads as 0, so the lock shows. Because this runs every frame, a lock
		// reappears if the key is later set to anything but 1.
		if (PlayerPrefs.GetInt ("Level1") == 1) {
			level02L.SetActive (false);
		} else {
			level02L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level2") == 1) {
			level03L.SetActive (false);
		} else {
			level03L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level3") == 1) {
			level04L.SetActive (false);
		} else {
			level04L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level4") == 1) {
			level05L.SetActive (false);
		} else {
			level05L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level5") == 1) {
			level06L.SetActive (false);
		} else {
			level06L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level6") == 1) {
			level07L.SetActive (false);
		} else {
			level07L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level7") == 1) {
			level08L.SetActive (false);
		} else {
			level08L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level8") == 1) {
			level09L.SetActive (false);
		} else {
			level09L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level9") == 1) {
			level10L.SetActive (false);
		} else {
			level10L.SetActive (true);
		}
		// This is the time-trial series: completing time-trial level 1 ("Level11") unlocks
		// level12L. Level10 and Level20 are not read here.
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			level12L.SetActive (false);
		} else {
			level12L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			level13L.SetActive (false);
		} else {
			level13L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			level14L.SetActive (false);
		} else {
			level14L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			level15L.SetActive (false);
		} else {
			level15L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			level16L.SetActive (false);
		} else {
			level16L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			level17L.SetActive (false);
		} else {
			level17L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			level18L.SetActive (false);
		} else {
			level18L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			level19L.SetActive (false);
		} else {
			level19L.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			level20L.SetActive (false);
		} else {
			level20L.SetActive (true);
		}

	}
	public void MainMenu(){
		Application.LoadLevel ("MainMenu");
	}
	public void Levelselection(){
		
		Application.LoadLevel ("LevelSelection");
	}
}
