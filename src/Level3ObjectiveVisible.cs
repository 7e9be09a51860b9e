/*
 * Each frame, once plane1 and plane2 are both inactive, shows the completion object and sound. In
 * scene level03 it also stores the Level_4_Unlocked flag, and it keeps doing this on every later
 * frame.
 */
using UnityEngine;

public class Level3ObjectiveVisible : MonoBehaviour {

	public GameObject plane1, plane2, objectiveComplete,objectiveCompleteSound;

	void Start () 
	{
		objectiveComplete.SetActive (false);
	}

	void Update () 
	{
		if (plane1.activeSelf == false && plane2.activeSelf == false)
		{
			objectiveComplete.SetActive(true);
			objectiveCompleteSound.SetActive(true);
			if (Application.loadedLevelName == "level03")
				PlayerPrefs.SetString ("Level_4_Unlocked", "true");
		}
	}
}
