/*
 * Checks the in-play helpers. Trigger-driven sounds and failure screens, the siren toggle and the
 * gameplay interstitial are each driven by SendMessage or a direct call. Which drop script reacts
 * to terrain contact depends on the tag of the drop object itself, and the log is captured to
 * check the player-only detectors.
 */
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest {
	[Fact]
	public void SoundsSwitchOnByTriggerAndOffOnceTheObjectiveShows () {
		PlaySounds sounds = Make<PlaySounds> ();
		ObjectiveCompleted completed = Make<ObjectiveCompleted> ();
		// The completion canvas is off before the first frame so that the end sounds start on;
		// switching it on and running a frame turns them off.
		completed.canVasObjectComplete.SetActive (false);
		Host.Frame ();
		Assert.False (sounds.carMovement.activeSelf || sounds.carSliding.activeSelf || sounds.carCrash.activeSelf);
		// Any collider works here; entering the trigger switches on all three sounds at once.
		sounds.gameObject.SendMessage ("OnTriggerEnter", sounds.carCrash.collider);
		Assert.True (sounds.carMovement.activeSelf && sounds.carSliding.activeSelf && sounds.carCrash.activeSelf);

		Assert.True (completed.endSound.activeSelf && completed.endSound1.activeSelf);
		completed.canVasObjectComplete.SetActive (true);
		Host.Frame ();
		Assert.False (completed.endSound.activeSelf || completed.endSound1.activeSelf);
	}

	[Fact]
	public void SirenButtonStopsAndRestartsTheSiren () {
		DisableSiren siren = Make<DisableSiren> ();
		// sirenCall toggles: a playing siren stops, a stopped one restarts.
		siren.sirenSound.Play ();
		siren.sirenCall ();
		Assert.False (siren.sirenSound.isPlaying);
		siren.sirenCall ();
		Assert.True (siren.sirenSound.isPlaying);
		siren.sirenCall ();
		Assert.False (siren.sirenSound.isPlaying);
	}

	[Fact]
	public void GamePlayAsksForAnInterstitial () {
		// AdScript's start sets the ad preference to 1 and logs a gameplay interstitial request.
		Make<AdScript> ();
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ChartBoastPart"));
		Assert.Contains ("Interstitial requested: GamePlay", Log);
	}

	[Fact]
	public void DropsFailOnTheTerrainAndPlayerContactReleasesTheCar () {
		GameObject terrain = new GameObject ("Terrain") { tag = "My Terrain" };
		terrain.AddComponent<BoxCollider> ();
		CarDrop drop = Make<CarDrop> ();
		CarDrop2 drop2 = Make<CarDrop2> ();
		drop.gameObject.AddComponent<BoxCollider> ();
		drop2.gameObject.AddComponent<BoxCollider> ();
		Host.Frame ();
		Assert.False (drop.displayFailed.activeSelf || drop2.displayFailed.activeSelf);

		// The tag of the drop object decides the outcome of terrain contact: "Finish Stage" shows
		// no failure, while an untagged object shows the failed screen.
		drop.tag = drop2.tag = "Finish Stage";
		drop.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		drop2.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		Assert.False (drop.displayFailed.activeSelf || drop2.displayFailed.activeSelf);
		drop.tag = drop2.tag = "Untagged";
		drop.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		drop2.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		Assert.True (drop.displayFailed.activeSelf && drop2.displayFailed.activeSelf);

		// With the Player tag, contact makes the held car non-kinematic again; for CarDrop2 that
		// is the parent at once and carObject on the next frame.
		drop.tag = drop2.tag = "Player";
		drop.carObject.rigidbody.isKinematic = drop2.carParentObject.rigidbody.isKinematic = true;
		drop.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		drop2.gameObject.SendMessage ("OnTriggerEnter", terrain.collider);
		Assert.False (drop.carObject.rigidbody.isKinematic || drop2.carParentObject.rigidbody.isKinematic);
		drop2.carObject.rigidbody.isKinematic = true;
		Host.Frame ();
		Assert.False (drop2.carObject.rigidbody.isKinematic);
	}

	[Fact]
	public void DetectorsLogOnlyThePlayer () {
		GameObject player = new GameObject ("Forklift") { tag = "Player" }, other = new GameObject ("Crate");
		player.AddComponent<BoxCollider> ();
		other.AddComponent<BoxCollider> ();
		GameObject detectors = Make<CarFallDetector> ().gameObject;
		detectors.AddComponent<CarScratched> ();
		// A collider without the Player tag leaves the log empty, while the player makes both
		// detectors log their messages.
		detectors.SendMessage ("OnTriggerEnter", other.collider);
		Assert.Equal ("", Log);
		detectors.SendMessage ("OnTriggerEnter", player.collider);
		Assert.Contains ("LALALALALALLALALAL", Log);
		Assert.Contains ("Car Damaged", Log);
	}
}
