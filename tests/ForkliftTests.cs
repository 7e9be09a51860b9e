/*
 * Drives the forklift scene scripts through the SceneTest harness. Make builds each script and
 * fills every unset object field with a fresh object that has a rigidbody. Host.Frame, SendMessage
 * and simulated keys then move the scripts, and the checks read wheel colliders, positions and
 * which objects are active. Steps within a test run in order on purpose, since later checks rely
 * on state left by earlier ones, such as wheel rpm, lifter height or the camera cycle.
 */
using UnityEngine;
using Xunit;

public class ForkliftTests : SceneTest {
	[Fact]
	public void DrivingSetsTorqueSteeringBrakesSpeedAndAntiRoll () {
		CarController car = Make<CarController> ();
		car.gameObject.AddComponent<Rigidbody> ();
		car.centerOfGravity.position = new Vector3 (0f, -1f, 0f);
		PauseMenuCall pause = Make<PauseMenuCall> ();
		// The pause object is wired in before the first frame so that the escape key at the end of
		// the test has a menu to open.
		car.pauseCall = pause.gameObject;
		Host.Frame ();
		Assert.Equal (-1f, car.rigidbody.centerOfMass.y);

		car.Up ();
		Host.Frame ();
		// Up gives the rear wheels equal torque and leaves the front pair at zero, which is the
		// layout before driveMode is changed.
		Assert.Equal (6.99f * 25f, car.wheelRL.motorTorque, 3);
		Assert.Equal (car.wheelRL.motorTorque, car.wheelRR.motorTorque);
		Assert.Equal (0f, car.wheelFL.motorTorque + car.wheelFR.motorTorque);
		// Rear rpm is set midway between idealRPM and maxRPM before reversing in front-wheel mode;
		// the expected front torque is then half the full reverse figure (-6 × 25 / 2 = -75), and
		// the rear wheels drop to zero.
		car.wheelRL.rpm = (car.idealRPM + car.maxRPM) / 2f;
		car.driveMode = CarController.DriveMode.Front;
		car.Down ();
		Host.Frame ();
		Assert.Equal (-6f * 25f / 2f, car.wheelFR.motorTorque, 3);
		Assert.Equal (0f, car.wheelRR.motorTorque);
		// Releasing reverse with Down2 clears the motor torque on the next frame.
		car.Down2 ();
		Host.Frame ();
		Assert.Equal (0f, car.wheelFR.motorTorque);

		// Button steering acts at once without a frame, while the "d" key only takes effect
		// through a 0.01 s frame, and its release recentres the wheels the same way.
		car.Left ();
		Assert.Equal (-6f, car.wheelFL.steerAngle);
		car.LeftUp ();
		Assert.Equal (0f, car.wheelFR.steerAngle);
		Input.keysDown.Add ("d");
		Host.Frame (0.01f);
		Assert.Equal (6f, car.wheelFR.steerAngle);
		Input.keysUp.Add ("d");
		Host.Frame (0.01f);
		Assert.Equal (0f, car.wheelFL.steerAngle);

		// Brake puts the configured brakeTorque on the wheels and Brake2 clears it, both without a
		// frame.
		car.Brake ();
		Assert.Equal (car.brakeTorque, car.wheelRR.brakeTorque);
		car.Brake2 ();
		Assert.Equal (0f, car.wheelFL.brakeTorque);

		// A rear rpm of 100 and a ground hit on the front right wheel are enough for the next
		// frame to show "Speed: 19 km/h" and to push the body's vertical velocity to AntiRoll ×
		// 0.02, compared to one decimal.
		car.wheelRR.rpm = 100f;
		car.wheelFR.groundHit = new WheelHit { point = new Vector3 (0f, -0.5f, 0f) };
		Host.Frame ();
		Assert.Equal ("Speed: 19 km/h", car.speedText.text);
		Assert.Equal (car.AntiRoll * 0.02f, car.rigidbody.velocity.y, 1);

		Input.keysDown.Add ("escape");
		Host.Frame (0.01f);
		Assert.True (pause.pauseMenu.activeSelf);
	}

	[Fact]
	public void LiftingRaisesAndLowersTheForkWithItsPanelsAndCameras () {
		CarLifter lift = Make<CarLifter> ();
		// The lifter starts at 1.3, so LiftUp over one 0.5 s frame reaching 1.8 shows a rise of 1
		// unit per second.
		lift.lifter.transform.position = new Vector3 (0f, 1.3f, 0f);
		Host.Frame ();
		Assert.False (lift.liftUpPanel.activeSelf);

		lift.gameObject.SendMessage ("LiftUp");
		Host.Frame (0.5f);
		Assert.Equal (1.8f, lift.lifter.transform.position.y, 3);
		// While rising, the side camera, lift panel and parking marker are on and the accelerate
		// panel and car marker are off.
		Assert.True (lift.sideCam.gameObject.activeSelf && lift.liftUpPanel.activeSelf && lift.forParking.activeSelf);
		Assert.False (lift.acceleratePanel.activeSelf || lift.forCar.activeSelf);
		// Five more half-second frames add 2.5 and reach 3.8, where the lift stops; the accelerate
		// panel returns and the side camera goes off.
		for (int i = 0; i < 5; i++)
			Host.Frame (0.5f);
		Assert.Equal (3.8f, lift.lifter.transform.position.y, 3);
		Assert.True (lift.acceleratePanel.activeSelf);
		Assert.False (lift.sideCam.gameObject.activeSelf);

		lift.LiftDown ();
		// Six half-second frames could lower it 3 units, but it stops at the 1.3 start height.
		for (int i = 0; i < 6; i++)
			Host.Frame (0.5f);
		Assert.Equal (1.3f, lift.lifter.transform.position.y, 3);

		// Entering the trigger makes the car's parent kinematic, staying in it releases it, and
		// leaving resets counter to 0 and hides the lift panel.
		lift.gameObject.SendMessage ("OnTriggerEnter", lift.carObject.collider);
		Assert.True (lift.carParent.rigidbody.isKinematic);
		lift.gameObject.SendMessage ("OnTriggerStay", lift.carObject.collider);
		Assert.False (lift.carParent.rigidbody.isKinematic);
		lift.gameObject.SendMessage ("OnTriggerExit", lift.carObject.collider);
		Assert.Equal (0, lift.counter);
		Assert.False (lift.liftUpPanel.activeSelf);

		// Each ChangeCam call or "c" press moves one view along: main, then left side, then right
		// side, and two more calls wrap back to main, so the cycle is four steps long.
		lift.ChangeCam ();
		Host.Frame ();
		Assert.True (lift.leftSideAngle.gameObject.activeSelf);
		Assert.False (lift.mainCam.gameObject.activeSelf);
		Input.keysDown.Add ("c");
		Frames (2);
		Assert.True (lift.rightSideAngle.gameObject.activeSelf);
		lift.ChangeCam ();
		lift.ChangeCam ();
		Host.Frame ();
		Assert.True (lift.mainCam.gameObject.activeSelf);
		Assert.False (lift.topAngle.gameObject.activeSelf);
	}

	[Fact]
	public void SecondLifterStopsLoweringWhenTheCarLeaves () {
		CarLifter2 lift = Make<CarLifter2> ();
		// CarLifter2 starts high at 3 and lowers 0.5 in one half-second frame; after the car
		// enters and leaves, another frame leaves it at 2.5, so lowering stops once the car is
		// gone.
		lift.lifter.transform.position = new Vector3 (0f, 3f, 0f);
		Host.Frame ();
		lift.LiftDown ();
		Host.Frame (0.5f);
		Assert.Equal (2.5f, lift.lifter.transform.position.y, 3);
		lift.gameObject.SendMessage ("OnTriggerEnter", lift.carObject.collider);
		Assert.True (lift.carParent.rigidbody.isKinematic);
		lift.gameObject.SendMessage ("OnTriggerExit", lift.carObject.collider);
		Host.Frame (0.5f);
		Assert.Equal (2.5f, lift.lifter.transform.position.y, 3);
	}

	[Fact]
	public void CameraShifterShowsTheSideCameraWhileTheCarIsInside () {
		CameraShifter shifter = Make<CameraShifter> ();
		// The side camera's own collider serves as the car here; counter goes 1 on enter and 0 on
		// exit, and the camera follows it.
		shifter.gameObject.SendMessage ("OnTriggerEnter", shifter.sideCam.collider);
		Assert.Equal (1, shifter.counter);
		Assert.True (shifter.sideCam.gameObject.activeSelf);
		shifter.gameObject.SendMessage ("OnTriggerExit", shifter.sideCam.collider);
		Assert.Equal (0, shifter.counter);
		Assert.False (shifter.sideCam.gameObject.activeSelf);
	}

	[Fact]
	public void PauseHidesTheControlsAndResumeBringsThemAllBack () {
		// level04 is loaded first so that retry can be shown to reload the same level.
		Application.LoadLevel ("level04");
		PauseMenuCall call = Make<PauseMenuCall> ();
		PauseMenu menu = Make<PauseMenu> ();
		// Make gives PauseMenu and PauseMenuCall separate objects, so the call's objects are
		// copied into the menu's same-named fields by reflection; resume then acts on what the
		// pause hid.
		foreach (string field in new[] { "pauseMenu", "up", "down", "left", "right", "forklifter", "lifterUp", "cameras", "pause", "breakofLift" })
			typeof(PauseMenu).GetField (field).SetValue (menu, typeof(PauseMenuCall).GetField (field).GetValue (call));
		Host.Frame ();
		Assert.False (call.pauseMenu.activeSelf);

		// Pausing logs an interstitial request, shows the menu, makes the forklift kinematic and
		// hides the listed controls; resume reverses all of it.
		call.callPauseMenu ();
		Assert.Contains ("Interstitial requested: Pause", Log);
		Assert.True (call.pauseMenu.activeSelf && call.forklifter.rigidbody.isKinematic);
		Assert.False (call.up.activeSelf || call.right.activeSelf || call.lifterUp.activeSelf || call.pause.activeSelf || call.cameras.activeSelf || call.breakofLift.activeSelf);
		menu.resume ();
		Assert.False (call.pauseMenu.activeSelf || call.forklifter.rigidbody.isKinematic);
		Assert.True (call.up.activeSelf && call.down.activeSelf && call.left.activeSelf && call.right.activeSelf && call.lifterUp.activeSelf
			&& call.pause.activeSelf && call.cameras.activeSelf && call.breakofLift.activeSelf);

		// retry reloads the current level and home goes to level00.
		menu.retry ();
		Assert.Equal ("level04", Application.loadedLevelName);
		menu.home ();
		Assert.Equal ("level00", Application.loadedLevelName);
	}
}
