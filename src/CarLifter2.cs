/*
 * Runs a lifter that moves up and down, switches between four cameras, and changes physics on car
 * bodies when something touches it. LiftUp/LiftDown, called from buttons, only set two flags. Each
 * frame Update reads those flags and moves the lifter between heights 1.3 and 3.55, and it enables
 * the camera chosen by temp. The trigger callbacks use counter so that the first-contact setup
 * runs once per entry. OnTriggerExit resets counter and stops any lowering.
 */
using UnityEngine;

public class CarLifter2 : MonoBehaviour {

	public GameObject forTaxi, forSports, forParking, forParking1;
	public GameObject lifter, carParent;
	public Camera sideCam;
	public int counter;
	public GameObject liftUpPanel, downUpPanel, leftSteerPanel, rightSteerPanel, acceleratePanel, deceleratePanel;
	public GameObject carObject, carObject2;
	public Camera leftSideAngle, rightSideAngle, topAngle, mainCam;
	public int camCount;
	public int temp, liftedObjects = 0;
	public GameObject forklifterSirenSound;

	/// <summary>
	/// liftingUp and liftingDown are never both true: each lift method sets one and clears the
	/// other, so Update never moves the lifter both ways in one frame.
	/// </summary>
	public bool liftingUp;
	public bool liftingDown;
	public bool pickUpOnce;

	public void LiftUp()
	{
			liftingUp = true;
			liftingDown = false;
	}

	public void LiftUp2()
	{
		liftingUp = true;
		liftingDown = false;
	}

	public void LiftDown()
	{
			liftingDown = true;
			liftingUp = false;
	}

	public void LiftDown2()
	{
		liftingDown = true;
		liftingUp = false;
	}

	/// <summary>
	/// Cycles temp through 0, 1, 2, 3. For example, from 3 it becomes 4 and wraps to 0, so
	/// changeCameraView never receives 4 from here.
	/// </summary>
	public void ChangeCam()
	{
		temp ++;
		if (temp >= 4)
		{
			temp = 0;
		}
	}

	public void ChangeCam2()
	{
	}

	void Start () 
	{
		forTaxi.SetActive(true);
		forSports.SetActive(false);
		forParking.SetActive(false);
		forParking1.SetActive(false);
		liftUpPanel.SetActive(true);
		downUpPanel.SetActive(true);
		leftSteerPanel.SetActive(true);
		rightSteerPanel.SetActive(true);
		acceleratePanel.SetActive(true);
		deceleratePanel.SetActive(true);
		leftSideAngle.gameObject.SetActive (false);
		rightSideAngle.gameObject.SetActive (false);
		topAngle.gameObject.SetActive (false);
		forklifterSirenSound.SetActive (true);
	}

	void Update ()
	{
		// sideCam is switched off every frame and switched back on below only while the lifter is
		// moving, so it shows only during motion.
		sideCam.gameObject.SetActive (false);
		changeCameraView (temp);
		if (liftingUp)
		{
			// The height is checked before the move, so the lifter can pass 3.55 by one frame's
			// step. Translate by deltaTime moves about one unit per second along the lifter's own
			// up axis, so going from 1.3 to 3.55 takes roughly 2.25 seconds.
			if (lifter.transform.position.y < 3.55f)
			{
				sideCam.gameObject.SetActive (true);
				carObject.rigidbody.isKinematic = false;
				carObject2.rigidbody.isKinematic = false;
				forTaxi.SetActive (false);
				lifter.transform.Translate (0f, Time.deltaTime, 0f);
			}
			else
			{
				// Once the top is reached, these panels are re-enabled every frame for as long as
				// liftingUp stays true.
				leftSteerPanel.SetActive(true);
				rightSteerPanel.SetActive(true);
				acceleratePanel.SetActive(true);
				deceleratePanel.SetActive(true);
				liftUpPanel.SetActive(true);
				downUpPanel.SetActive(true);
			}
		}

		if (liftingDown)
		{
			// At the lower limit the movement stops, but liftingDown stays true until
			// OnTriggerExit clears it.
			if (lifter.transform.position.y > 1.3f)
			{
				sideCam.gameObject.SetActive (true);
				lifter.transform.Translate (0f, -Time.deltaTime, 0f); 
			}
		}

		// The C key does the same wrap as ChangeCam.
		if (Input.GetKeyDown(KeyCode.C))
		{
			temp++;
			if (temp >= 4)
			{
				temp = 0;
			}
		}
	}

	/// <summary>
	/// Any collider triggers this, since there is no tag check. counter gates the setup block so it
	/// runs only on the first entry after counter was reset to 0.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		pickUpOnce = true;
		carObject.rigidbody.isKinematic = false;
		carObject2.rigidbody.isKinematic = false;
		if (counter == 0)
		{
			// carParent is made kinematic only briefly: once counter is 1, OnTriggerStay sets it
			// back to non-kinematic while contact lasts.
			carParent.rigidbody.isKinematic = true;
			liftUpPanel.SetActive(true);
			downUpPanel.SetActive(true);
			leftSteerPanel.SetActive(true);
			rightSteerPanel.SetActive(true);
			acceleratePanel.SetActive(true);
			deceleratePanel.SetActive(true);
			counter ++;
		}
	}

	/// <summary>
	/// Resetting counter lets the next entry run the first-contact block again.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		counter = 0;
		liftingDown = false;
	}

	void OnTriggerStay(Collider col)
	{
		if (counter != 0)
		{
			carParent.rigidbody.isKinematic = false;
		}
	}

	/// <summary>
	/// The parameter shadows the camCount field. Values 0 and 4 both show mainCam, and 1–3 each
	/// show exactly one side or top camera. Any other value changes nothing.
	/// </summary>
	public void changeCameraView(int camCount)
	{
		if (camCount == 0)
		{
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(true);
		}
		if (camCount == 1)
		{
			mainCam.gameObject.SetActive(false);
			leftSideAngle.gameObject.SetActive(true);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
		}
		if (camCount == 2)
		{
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(true);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(false);
		}
		if (camCount == 3)
		{
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(true);
			mainCam.gameObject.SetActive(false);
		}
		if (camCount == 4)
		{
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(true);
			camCount = 0;
		}
	}
}
