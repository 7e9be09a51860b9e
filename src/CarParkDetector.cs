/*
 * Completes a level when an object tagged Car enters this trigger. It shows the completion object
 * and sound, silences the siren and lifter sounds, and stores an unlock flag for the next level in
 * PlayerPrefs. Start hides the completion object and sound so they appear only on success.
 */
using UnityEngine;

public class CarParkDetector : MonoBehaviour {

	public GameObject objectiveComplete;
	public GameObject sirenSound, objectiveCompleteSound, lifterSound;

	void Start () 
	{
		objectiveComplete.SetActive (false);
		objectiveCompleteSound.SetActive (false);
	}
	
	void Update () 
	{
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Car")
		{
			objectiveComplete.SetActive (true);
			sirenSound.SetActive(false);
			lifterSound.SetActive(false);
			objectiveCompleteSound.SetActive (true);

			// The scene name picks the next level's key, so level01 writes Level_2_Unlocked.
			// Scenes not listed, such as level08, store nothing. LevelUnlocker checks these keys
			// for the exact value "true".
			if (Application.loadedLevelName == "level01")
				PlayerPrefs.SetString ("Level_2_Unlocked", "true");

			if (Application.loadedLevelName == "level02")
				PlayerPrefs.SetString ("Level_3_Unlocked", "true");
			
			if (Application.loadedLevelName == "level03")
				PlayerPrefs.SetString ("Level_4_Unlocked", "true");

			if (Application.loadedLevelName == "level04")
				PlayerPrefs.SetString ("Level_5_Unlocked", "true");

			if (Application.loadedLevelName == "level05")
				PlayerPrefs.SetString ("Level_6_Unlocked", "true");

			if (Application.loadedLevelName == "level06")
				PlayerPrefs.SetString ("Level_7_Unlocked", "true");

			if (Application.loadedLevelName == "level07")
				PlayerPrefs.SetString ("Level_8_Unlocked", "true");
		}
	}

	void OnTriggerExit(Collider col)
	{

	}
}
