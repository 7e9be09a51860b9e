/*
 * Serves as the level-select screen. Start shows a lock object for each level 2–8 whose
 * PlayerPrefs flag is not "true". The Level1–Level8 methods load scenes level01–level08, and
 * Escape loads level00. The unLockLevel field, checked each frame, can also hide one lock object.
 */
using UnityEngine;

public class LevelUnlocker : MonoBehaviour {

	public GameObject l1,l2,l3,l4,l5,l6,l7,l8;
	public GameObject level2Unlock,level3Unlock,level4Unlock,level5Unlock,level6Unlock,level7Unlock,level8Unlock;
	public int unLockLevel = 1;

	void Start() 
	{
		// Writes the int key ChartBoastPart as 1 every time this screen starts.
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		// Any stored value other than exactly "true", including a missing key, keeps the lock
		// object visible.
		if (PlayerPrefs.GetString("Level_2_Unlocked") == "true")
		{
			level2Unlock.SetActive(false);
		}
		else
		{
			level2Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_3_Unlocked") == "true")
		{
			level3Unlock.SetActive(false);
		}
		else
		{
			level3Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_4_Unlocked") == "true")
		{
			level4Unlock.SetActive(false);
		}
		else
		{
			level4Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_5_Unlocked") == "true")
		{
			level5Unlock.SetActive(false);
		}
		else
		{
			level5Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_6_Unlocked") == "true")
		{
			level6Unlock.SetActive(false);
		}
		else
		{
			level6Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_7_Unlocked") == "true")
		{
			level7Unlock.SetActive(false);
		}
		else
		{
			level7Unlock.SetActive(true);
		}

		if (PlayerPrefs.GetString("Level_8_Unlocked") == "true")
		{
			level8Unlock.SetActive(false);
		}
		else
		{
			level8Unlock.SetActive(true);
		}
	}

	public void Level1()
	{
		Application.LoadLevel ("level01");
	}

	public void Level2()
	{
		Application.LoadLevel ("level02");
	}

	public void Level3()
	{
		Application.LoadLevel ("level03");
	}

	public void Level4()
	{
		Application.LoadLevel ("level04");
	}

	public void Level5()
	{
		Application.LoadLevel ("level05");
	}

	public void Level6()
	{
		Application.LoadLevel ("level06");
	}

	public void Level7()
	{
		Application.LoadLevel ("level07");
	}

	public void Level8()
	{
		Application.LoadLevel ("level08");
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel ("level00");
		}
		// Only the lock matching unLockLevel is hidden; the default of 1 hides none. Nothing is
		// written to PlayerPrefs here, so this does not last into later runs.
		if (unLockLevel == 2)
		{
			level2Unlock.SetActive(false);
		}
		if (unLockLevel == 3)
		{
			level3Unlock.SetActive(false);
		}
		if (unLockLevel == 4)
		{
			level4Unlock.SetActive(false);
		}
		if (unLockLevel == 5)
		{
			level5Unlock.SetActive(false);
		}
		if (unLockLevel == 6)
		{
			level6Unlock.SetActive(false);
		}
		if (unLockLevel == 7)
		{
			level7Unlock.SetActive(false);
		}
		if (unLockLevel == 8)
		{
			level8Unlock.SetActive(false);
		}
	}
}
