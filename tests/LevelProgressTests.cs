/*
 * Covers level selection and completion through PlayerPrefs. A string key for each level marks it
 * unlocked, and the selection screen hides the lock object of each unlocked level. Parking
 * detectors write the next level's key when the right tagged car arrives. NextScene steps through
 * the build order and wraps back to level00.
 */
using UnityEngine;
using Xunit;

public class LevelProgressTests : SceneTest {
	/// <summary>
	/// Builds a LevelUnlocker whose lock objects for levels 2 to 8 sit at matching indices (0 and 1
	/// stay null), sets them by reflection and runs one frame so the saved preferences are applied.
	/// </summary>
	static GameObject[] LevelSelection (out LevelUnlocker unlocker) {
		unlocker = new GameObject ("LevelSelection").AddComponent<LevelUnlocker> ();
		GameObject[] locks = new GameObject[9];
		for (int n = 2; n <= 8; n++)
			typeof(LevelUnlocker).GetField ("level" + n + "Unlock").SetValue (unlocker, locks[n] = new GameObject ("Lock" + n));
		Host.Frame ();
		return locks;
	}

	[Fact]
	public void SelectionShowsLocksOpensLevelsAndGoesBack () {
		// Only the string "true" unlocks: level 3 shows open while level 5, saved as "false",
		// stays locked with the rest.
		PlayerPrefs.SetString ("Level_3_Unlocked", "true");
		PlayerPrefs.SetString ("Level_5_Unlocked", "false");
		LevelUnlocker unlocker;
		GameObject[] locks = LevelSelection (out unlocker);
		for (int n = 2; n <= 8; n++)
			Assert.Equal (n != 3, locks[n].activeSelf);
		// Opening the selection screen also sets the integer preference the ad scripts read to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("ChartBoastPart"));

		// Setting unLockLevel to 6 opens that lock on the next frame.
		unlocker.unLockLevel = 6;
		Host.Frame ();
		Assert.False (locks[6].activeSelf);
		// The messages Level1 to Level8 each load the matching scene, level01 to level08.
		for (int n = 1; n <= 8; n++) {
			unlocker.gameObject.SendMessage ("Level" + n);
			Assert.Equal ("level0" + n, Application.loadedLevelName);
		}
		Application.LoadLevel ("levelSelecetion");
		LevelSelection (out unlocker);
		// Escape on a fresh selection screen goes back to level00.
		Input.keysDown.Add ("escape");
		Host.Frame ();
		Assert.Equal ("level00", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingACarCompletesTheLevelAndUnlocksTheNext () {
		// level02 is loaded so that completing it writes the key for level 3.
		Application.LoadLevel ("level02");
		CarParkDetector detector = Make<CarParkDetector> ();
		GameObject car = new GameObject ("Car") { tag = "Car" }, forklift = new GameObject ("Forklift");
		car.AddComponent<BoxCollider> ();
		forklift.AddComponent<BoxCollider> ();
		Host.Frame ();
		Assert.False (detector.objectiveComplete.activeSelf);
		// An untagged collider is ignored, so the key reads back as the empty default.
		detector.gameObject.SendMessage ("OnTriggerEnter", forklift.collider);
		Assert.Equal ("", PlayerPrefs.GetString ("Level_3_Unlocked"));

		detector.gameObject.SendMessage ("OnTriggerEnter", car.collider);
		Assert.True (detector.objectiveComplete.activeSelf && detector.objectiveCompleteSound.activeSelf);
		Assert.False (detector.sirenSound.activeSelf || detector.lifterSound.activeSelf);
		// A selection screen built afterwards shows lock 3 hidden, proving the key was saved.
		Application.LoadLevel ("levelSelecetion");
		LevelUnlocker unlocker;
		Assert.False (LevelSelection (out unlocker)[3].activeSelf);
	}

	[Fact]
	public void LevelThreeNeedsBothCarsParked () {
		Application.LoadLevel ("level03");
		Level3ObjectiveVisible objective = Make<Level3ObjectiveVisible> ();
		CarParkingDetector2 first = Make<CarParkingDetector2> (), second = Make<CarParkingDetector2> ();
		// Each detector's plane1 is pointed at the objective's own plane1 or plane2, so the
		// objective sees what both detectors do.
		first.plane1 = objective.plane1;
		second.plane1 = objective.plane2;
		GameObject car = new GameObject ("Car") { tag = "Car" }, car2 = new GameObject ("Car2") { tag = "Car2" };
		car.AddComponent<BoxCollider> ();
		car2.AddComponent<BoxCollider> ();
		Host.Frame ();

		// One parked car hides its plane but does not complete the objective; the second car
		// completes it and writes "true" for level 4.
		first.gameObject.SendMessage ("OnTriggerEnter", car.collider);
		Host.Frame ();
		Assert.False (first.plane1.activeSelf);
		Assert.False (objective.objectiveComplete.activeSelf);
		second.gameObject.SendMessage ("OnTriggerEnter", car2.collider);
		Host.Frame ();
		Assert.True (objective.objectiveComplete.activeSelf && objective.objectiveCompleteSound.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("Level_4_Unlocked"));
	}

	[Fact]
	public void NextSceneFollowsTheBuildOrderAndWrapsAfterLevelEight () {
		// From level01 the next scene is level02, while from level08 it wraps to level00 at build
		// index 0, and loadHomeScene goes to level00 from any level.
		Application.LoadLevel ("level01");
		NextScene next = new GameObject ("LevelEnd").AddComponent<NextScene> ();
		next.loadNextScene ();
		Assert.Equal ("level02", Application.loadedLevelName);
		Application.LoadLevel ("level08");
		next.loadNextScene ();
		Assert.Equal ("level00", Application.loadedLevelName);
		Assert.Equal (0, Application.loadedLevel);
		Application.LoadLevel ("level05");
		next.loadHomeScene ();
		Assert.Equal ("level00", Application.loadedLevelName);
	}
}
