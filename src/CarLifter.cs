/*
 * Runs a car lift. LiftUp and LiftDown set one of two exclusive flags, and Update moves the lifter
 * at 1 unit per second between heights 1.3 and 3.55. While it moves, Update swaps the driving
 * panels for the lift panels and shows the side camera. Trigger callbacks show the lift controls
 * while something is inside. Update also applies the camera view chosen by temp, which ChangeCam
 * or the C key cycles through 0 to 3.
 */
using UnityEngine;

public class CarLifter : MonoBehaviour {

	public GameObject forCar;
	public GameObject forParking;
	public GameObject lifter;
	public GameObject frontLeftTire;
	public GameObject frontRightTire;
	public GameObject carParent;
	public Camera sideCam;
	public int counter;
	public GameObject liftUpPanel;
	public GameObject downUpPanel;
	public GameObject leftSteerPanel;
	public GameObject rightSteerPanel;
	public GameObject acceleratePanel;
	public GameObject deceleratePanel;
	public GameObject carObject;
	public Camera leftSideAngle;
	public Camera rightSideAngle;
	public Camera topAngle;
	public Camera mainCam;
	public int camCount;
	public int temp;
	public int liftedObjects;
	public bool liftingUp;
	public bool liftingDown;
	public bool pickUpOnce;

	public void LiftUp()
	{
		// The flags stay set after the button is released, so the lifter keeps moving until it
		// reaches its height limit or the other direction is chosen.
		liftingUp = true;
		liftingDown = false;
	}
	
	public void LiftUp2() {
		liftingUp = true;
		liftingDown = false;
	}
	
	public void LiftDown() {
		liftingDown = true;
		liftingUp = false;
	}
	
	public void LiftDown2() {
		liftingDown = true;
		liftingUp = false;
	}

	/// <summary>
	/// Wraps at 4, so temp cycles 0, 1, 2, 3, 0, and Update applies it each frame through
	/// changeCameraView.
	/// </summary>
	public void ChangeCam(){
		temp = temp + 1;
		if(temp>=4){
			temp = 0;
		}
	}
	
	public void ChangeCam2(){
	}

	// Use this for initialization
	void Start () {
		forCar.SetActive (true);
		forParking.SetActive (false);
		liftUpPanel.SetActive (false);
		downUpPanel.SetActive (false);
		leftSideAngle.gameObject.SetActive (false);
		rightSideAngle.gameObject.SetActive (false);
		topAngle.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Hidden first on every frame, so the side camera stays visible only on frames where the
		// lifter is actually moving.
		sideCam.gameObject.SetActive (false);
		changeCameraView (temp);
		if (liftingUp == true) {

				// Moving up also swaps forCar for forParking, and that swap stays in place when
				// lifting stops or reverses.
				if (lifter.transform.position.y < 3.55f) {
						sideCam.gameObject.SetActive (true);
						leftSteerPanel.SetActive (false);
						rightSteerPanel.SetActive (false);
						acceleratePanel.SetActive (false);
						deceleratePanel.SetActive (false);
						liftUpPanel.SetActive (true);
						downUpPanel.SetActive (true);
						carObject.rigidbody.isKinematic = false;
						// Translate works in the lifter's local space; at 60 fps each step is
						// about 0.0167, so going from 1.3 to 3.55 takes about 2.25 seconds.
						lifter.transform.Translate (0f, Time.deltaTime, 0f);
						forCar.SetActive (false);
						forParking.SetActive (true);
				} else {
						leftSteerPanel.SetActive (true);
						rightSteerPanel.SetActive (true);
						acceleratePanel.SetActive (true);
						deceleratePanel.SetActive (true);
						liftUpPanel.SetActive (true);
						downUpPanel.SetActive (true);


				}
		}


		if (liftingDown == true) {
			if (lifter.transform.position.y > 1.3f) {
				sideCam.gameObject.SetActive (true);
				leftSteerPanel.SetActive (false);
				rightSteerPanel.SetActive (false);
				acceleratePanel.SetActive (false);
				deceleratePanel.SetActive (false);
				liftUpPanel.SetActive (true);
				downUpPanel.SetActive (true);
				lifter.transform.Translate (0f, -Time.deltaTime, 0f);
			} else {
				leftSteerPanel.SetActive (true);
				rightSteerPanel.SetActive (true);
				acceleratePanel.SetActive (true);
				deceleratePanel.SetActive (true);
				liftUpPanel.SetActive (true);
				downUpPanel.SetActive (true);
			}
		}

		if (Input.GetKeyDown(KeyCode.C)) {
			temp = temp + 1;
			if(temp>=4){
				temp = 0;
				
			}
		}
	}

	/// <summary>
	/// counter gates the first entry, and later entries while it is nonzero only release carObject
	/// again. The parent is frozen on entry, then OnTriggerStay makes it dynamic again on the
	/// physics steps that follow.
	/// </summary>
	void OnTriggerEnter(Collider col){

		pickUpOnce = true;

		carObject.rigidbody.isKinematic = false;
		
			if (counter == 0) {
				
				carParent.rigidbody.isKinematic = true;
				liftUpPanel.SetActive (true);
				downUpPanel.SetActive (true);
				leftSteerPanel.SetActive (true);
				rightSteerPanel.SetActive (true);
				acceleratePanel.SetActive (true);
				deceleratePanel.SetActive (true);
				counter++;
			}
	}

	/// <summary>
	/// Any exit resets the gate and hides the lift controls, even if other colliders are still
	/// inside.
	/// </summary>
	void OnTriggerExit(Collider col){
		counter = 0;
		leftSteerPanel.SetActive(true);
		rightSteerPanel.SetActive(true);
		acceleratePanel.SetActive(true);
		deceleratePanel.SetActive(true);
		liftUpPanel.SetActive (false);
		downUpPanel.SetActive (false);
	}

	void OnTriggerStay(Collider col){
		
		if (counter != 0) {
			carParent.rigidbody.isKinematic = false;
		}
	}
	



	/// <summary>
	/// Uses the argument, not the camCount field. Each case enables exactly one of the four
	/// cameras, and values outside 0..4 leave the current cameras as they are.
	/// </summary>
	public void changeCameraView(int camCount){
		if(camCount == 0){
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(true);
		}
		
		if(camCount == 1){
			mainCam.gameObject.SetActive(false);
			leftSideAngle.gameObject.SetActive(true);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
		}
		
		if(camCount == 2){
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(true);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(false);
		}
		
		if(camCount == 3){
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(true);
			mainCam.gameObject.SetActive(false);
		}
		
		if(camCount == 4){
			leftSideAngle.gameObject.SetActive(false);
			rightSideAngle.gameObject.SetActive(false);
			topAngle.gameObject.SetActive(false);
			mainCam.gameObject.SetActive(true);
			camCount=0;
		}
		
	}
}
