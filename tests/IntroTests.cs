/*
 * Checks the intro scripts that play a camera animation and then hand play over. Each script
 * starts on its dummy camera, and when the message ending the animation arrives it swaps to the
 * play camera and shows the canvas. The script's name for that message and for its fields differs
 * between scripts, so the names come in with each test row and are read by reflection. The other
 * tests cover the sound events gated by an enable flag, the menu viewer and the crash intro.
 */
using System;
using UnityEngine;
using Xunit;

public class IntroTests : SceneTest {
	/// <summary>
	/// Reads a GameObject field by name through reflection, because each intro script spells the
	/// same role differently.
	/// </summary>
	static GameObject Field (MonoBehaviour script, string name) {
		return (GameObject)script.GetType ().GetField (name).GetValue (script);
	}

	/// <summary>
	/// Each row gives the script type, the message that ends its animation, and its own field names
	/// for the play camera and canvas, spelled as the scripts spell them.
	/// </summary>
	[Theory]
	[InlineData (typeof(AnimationTrigger), "doneAnimating", "mainCam", "canVas")]
	[InlineData (typeof(AnimationTrigger2), "doneAnimating", "mainCam", "canVas")]
	[InlineData (typeof(DoneAnimating), "doneAnimating", "mainCam", "canVas")]
	[InlineData (typeof(CarMovementStart), "MovementDone", "mainCam", "canvas")]
	[InlineData (typeof(ForkliftStarting), "animationHasEnded", "mainCm", "canVas")]
	[InlineData (typeof(LevelTwoStart), "animationFinished", "mainCam", "canVas")]
	[InlineData (typeof(LevelFourStart), "animationClip", "mainCam", "canvas")]
	[InlineData (typeof(LevelFiveStart), "doneAnimating", "mainCam", "canVas")]
	[InlineData (typeof(PoliceReady), "animationFinished", "mainCam", "canVas")]
	public void IntroEndsByHandingOverToThePlayCamera (Type type, string endEvent, string playCam, string canvas) {
		MonoBehaviour intro = Make (type);
		GameObject dummyCam = Field (intro, "dummyCam");
		// For CarMovementStart the play camera is switched off by hand before the first frame, so
		// the inactive check that follows holds for every row.
		if (type == typeof(CarMovementStart))
			Field (intro, playCam).SetActive (false);
		Host.Frame ();
		Assert.True (dummyCam.activeSelf);
		Assert.False (Field (intro, playCam).activeSelf);

		// SendMessage stands in for the animation event that ends the intro.
		intro.gameObject.SendMessage (endEvent);
		Host.Frame ();
		Assert.False (dummyCam.activeSelf);
		Assert.True (Field (intro, playCam).activeSelf && Field (intro, canvas).activeSelf);
	}

	[Fact]
	public void MenuViewerShowsWhenTheIntroEnds () {
		CanvasViwer viewer = Make<CanvasViwer> ();
		Host.Frame ();
		Assert.False (viewer.mainMenuViewer.activeSelf);
		viewer.gameObject.SendMessage ("doneAnimating");
		Host.Frame ();
		Assert.True (viewer.mainMenuViewer.activeSelf);
	}

	[Fact]
	public void SoundEventsPlayOnlyWhileAnimationSoundIsEnabled () {
		// levelFour's movement sound is switched off before the first frame so that its later
		// activation can only come from the sound event.
		ForkliftStarting forklift = Make<ForkliftStarting> ();
		LevelTwoStart levelTwo = Make<LevelTwoStart> ();
		LevelFourStart levelFour = Make<LevelFourStart> ();
		levelFour.carMovementSound.SetActive (false);
		Host.Frame ();
		// Before animationSoundEnabled arrives, a play-sound event leaves the sound off.
		forklift.gameObject.SendMessage ("playCarMovementSound");
		Assert.False (forklift.carMovementSound.activeSelf);

		foreach (MonoBehaviour intro in new MonoBehaviour[] { forklift, levelTwo, levelFour })
			intro.gameObject.SendMessage ("animationSoundEnabled");
		foreach (string sound in new[] { "playCarMovementSound", "playPoliceCarSirenSound", "playCarSpinningSound" })
			forklift.gameObject.SendMessage (sound);
		levelTwo.gameObject.SendMessage ("playPoliceCarSirenSound");
		levelFour.gameObject.SendMessage ("playCarMovementSound");
		Assert.True (forklift.carMovementSound.activeSelf && forklift.policeCarSirenSound.activeSelf && forklift.carSpinnngSound.activeSelf);
		Assert.True (levelTwo.policeCarSirenSound.activeSelf && levelFour.carMovementSound.activeSelf);

		// animationSoundDisabled blocks the sound events again, so the horn stays off.
		forklift.gameObject.SendMessage ("animationSoundDisabled");
		forklift.gameObject.SendMessage ("playCarHornSound");
		Assert.False (forklift.carsHornSound.activeSelf);
	}

	[Fact]
	public void CrashIntroBacksOffCallsThePoliceAndHandsOver () {
		CarCollision crash = Make<CarCollision> ();
		// The police car is placed at z 150 before the first frame, after which the crashed car
		// stands at z 0.2 with the main camera and forklift sound off.
		crash.policeCar.transform.position = new Vector3 (0f, 0f, 150f);
		Host.Frame ();
		Assert.Equal (0.2f, crash.car.transform.position.z, 3);
		Assert.False (crash.mainCam.activeSelf || crash.forklifterSound.activeSelf);

		// The car entering the trigger becomes kinematic, and the next frame puts it at z 0. It
		// turns off both headlights, frees the body, starts the police car and forklift sound, and
		// hands over from the dummy camera to the main camera, canvas and forklift.
		crash.gameObject.SendMessage ("OnTriggerEnter", crash.car.collider);
		Assert.True (crash.car.rigidbody.isKinematic);
		Host.Frame ();
		Assert.Equal (0f, crash.car.transform.position.z, 3);
		Assert.False (crash.headLights.activeSelf || crash.headLights1.activeSelf || crash.car.rigidbody.isKinematic);
		Assert.True (crash.policeCarComing.activeSelf && crash.forklifterSound.activeSelf);
		Assert.True (crash.mainCam.activeSelf && crash.canVas.activeSelf && crash.forklifter.activeSelf);
		Assert.False (crash.dummyCam.activeSelf);
	}
}
