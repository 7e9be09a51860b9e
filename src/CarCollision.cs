/*
 * Scripts a crash cutscene. The car drives forward at 10 units per second until its trigger fires,
 * and then physics takes over. After that a police car advances, and once count reaches 2 the main
 * camera, canvas and forklift are brought in.
 */
using UnityEngine;

public class CarCollision : MonoBehaviour {
		
	public GameObject car;
	public bool isCollided;
	public bool isDoneAnimating;
	public int count;
	public GameObject headLights;
	public GameObject headLights1;
	public GameObject policeCar;
	public GameObject canVas;
	public GameObject forklifter;
	public GameObject mainCam;
	public GameObject dummyCam;
	public GameObject policeCarComing;
	public GameObject forklifterSound;

	// Use this for initialization
	void Start () {
		canVas.SetActive (false);
		forklifter.SetActive (false);
		mainCam.SetActive (false);
		dummyCam.SetActive (true);
		headLights.SetActive (true);
		headLights1.SetActive (true);
		policeCarComing.SetActive (false);
		forklifterSound.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (isCollided == false) {
			car.transform.Translate (0, 0, Time.deltaTime * 10f);
		}

		// Runs only on the first frame after the collision, because count leaves 0 here; it nudges
		// the car back by one frame's movement and turns off both headlights.
		if (isCollided == true && count == 0) {
			car.transform.Translate (0, 0, -Time.deltaTime * 10f);
			count++;
			headLights.SetActive (false);
			headLights1.SetActive (false);
			car.rigidbody.isKinematic = false;
		}

		// Each frame this holds adds 1 to count, so count goes 0 to 1 to 2 on the first police
		// frame after the crash step, which can be that same frame.
		if(policeCar.transform.position.z > 147.8102f && isCollided == true){
			policeCarComing.SetActive(true);
			policeCar.transform.Translate(Time.deltaTime ,0,0);
			policeCar.transform.Translate(0,0,Time.deltaTime*20f );
			count++;
		}

		if(count == 2){
			isDoneAnimating = true;
		}
		
		if (isDoneAnimating == true && count == 2) {
			forklifterSound.SetActive(true);
			doneAnimating();
		}
	}

	/// <summary>
	/// Entry freezes the car for that step, and OnTriggerStay clears isKinematic again on the
	/// physics steps that follow.
	/// </summary>
	void OnTriggerEnter(Collider col){
		car.rigidbody.isKinematic = true;
		isCollided = true;
	}

	void OnTriggerStay(Collider col){
		car.rigidbody.isKinematic = false;
	}

	void doneAnimating(){
		canVas.SetActive (true);
		forklifter.SetActive (true);
		mainCam.SetActive (true);
		dummyCam.SetActive (false);
		car.rigidbody.isKinematic = false;
	}
}
