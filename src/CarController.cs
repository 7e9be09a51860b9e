/*
 * Drives a four-wheel WheelCollider car. Buttons and keys set SQVal and the steer angles, and each
 * Update turns SQVal into motor torque. Update fades that torque out at high rear-left RPM,
 * applies anti-roll forces to both axles and hands the torque to the wheels chosen by driveMode.
 * Brake and Brake2 set or clear brake torque on all four wheels directly.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public enum DriveMode{
		Front,
		Rear,
		All
	}
	public float SQVal;
	public GameObject pauseCall;
	public float idealRPM = 250000f;
	public float maxRPM = 10000000f;
	public Transform centerOfGravity;
	public float brakeVal = 1f;
	public float turnRadius = 6f;
	public float torque = 25f;
	public float brakeTorque = 1000000f;
	public float AntiRoll = 20000f;
	public DriveMode driveMode = DriveMode.Rear;
	public bool isBraking;
	public WheelCollider wheelFR;
	public WheelCollider wheelFL;
	public WheelCollider wheelRR;
	public WheelCollider wheelRL;
	public bool Up_Press;
	public bool Down_Press;

	public float scaledTorque;
	public UnityEngine.UI.Text speedText;
	


	// Use this for initialization
	void Start () {
		// Uses the marker's local position as the centre of mass, so this only places it correctly
		// when the marker is a direct child of this body.
		rigidbody.centerOfMass = this.centerOfGravity.localPosition;
	
	}
	

	/// <summary>
	/// Circumference times rpm gives distance per minute; times 60 gives per hour and /1000 gives
	/// km. For example, radius 0.5 and 100 rpm return about 18.85 km/h.
	/// </summary>
	public float Speed(){
		return this.wheelRR.radius*2f*Mathf.PI*this.wheelRR.rpm*60f/1000f;
	}
	public float Rpm(){
		return this.wheelRL.rpm;
	}

	public void Left(){
		this.wheelFR.steerAngle = -1f*this.turnRadius;
		this.wheelFL.steerAngle = -1f*this.turnRadius;
	}
	public void Right(){
		this.wheelFR.steerAngle = 1f*this.turnRadius;
		this.wheelFL.steerAngle = 1f*this.turnRadius;
	}
	public void LeftUp(){
		this.wheelFR.steerAngle = 0f*this.turnRadius;
		this.wheelFL.steerAngle = 0f*this.turnRadius;
	}
	public void RightUp(){
		this.wheelFR.steerAngle = 0f*this.turnRadius;
		this.wheelFL.steerAngle = 0f*this.turnRadius;
	}

	/// <summary>
	/// SQVal is the throttle factor read by Update: 6.99 forward, -6 reverse, and 0 when released
	/// through Up2 or Down2.
	/// </summary>
	public void Up(){
			SQVal = 6.99f;
	}
	public void Down(){
			SQVal = -6f;
	}
	public void Up2(){
		SQVal =0f;
	}//car stop when finger up
	public void Down2(){
		SQVal =0;
	}//car stop when finger up
	
	public void Brake(){
		this.wheelRR.brakeTorque = this.brakeTorque;
		this.wheelRL.brakeTorque = this.brakeTorque;
		this.wheelFR.brakeTorque = this.brakeTorque;
		this.wheelFL.brakeTorque = this.brakeTorque;
	}
	public void Brake2(){
		this.wheelRR.brakeTorque = 0f;
		this.wheelRL.brakeTorque = 0f;
		this.wheelFR.brakeTorque = 0f;
		this.wheelFL.brakeTorque = 0f;
	}

	
	void Update () {

		// Pause Menu Start
		if (Input.GetKeyDown(KeyCode.Escape)){
			
			pauseCall.gameObject.GetComponent<PauseMenuCall>().callPauseMenu();
			
		}
		// Pause Menu End
		
		
		/////////////speedcheck//////////////
		
		if (speedText != null)
		{
			speedText.text = "Speed: " + Speed().ToString("f0") + " km/h";
		}
		
		
		
		// This uses the brakeVal set on the previous frame, because it is updated just below. In
		// reverse that gives -6*25*1 = -150 on the first frame, then -6*25*0.39 = -58.5.
		scaledTorque =  SQVal*this.torque*this.brakeVal;

		if (SQVal == -6f) {
			brakeVal = 0.39f;
		} else {
			brakeVal = 1f;
		}

		// Mathf.Lerp clamps its factor to 0..1, so below idealRPM the torque is unchanged. At
		// 5,125,000 rpm the factor is 0.5, and a forward 174.75 drops to about 87.4.
		scaledTorque = Mathf.Lerp(scaledTorque, 0f, (this.wheelRL.rpm - this.idealRPM)/(this.maxRPM - this.idealRPM));
		this.DoRollBar(this.wheelFR,this.wheelFL);
		this.DoRollBar(this.wheelRR,this.wheelRL);
		if(Input.GetKeyDown("a")){//turnleft
			this.wheelFR.steerAngle = -1f*this.turnRadius;
			this.wheelFL.steerAngle = -1f*this.turnRadius;
		}
		
		if(Input.GetKeyUp("a"))//finger up
		{
			this.wheelFR.steerAngle = 0f*this.turnRadius;
			this.wheelFL.steerAngle = 0f*this.turnRadius;
		}//not turing
		
		
		
		if(Input.GetKeyDown("d")){//turnright(Right->turnright)
			this.wheelFR.steerAngle = 1f*this.turnRadius;
			this.wheelFL.steerAngle = 1f*this.turnRadius;
		}
		
		if(Input.GetKeyUp("d"))//finger up
		{
			this.wheelFR.steerAngle = 0f*this.turnRadius;
			this.wheelFL.steerAngle = 0f*this.turnRadius;
		}//not turing
		
		
		// Rear drive zeroes the front motors, Front zeroes the rear ones, and All feeds
		// scaledTorque to every wheel.
		this.wheelFR.motorTorque = (this.driveMode == DriveMode.Rear) ? 0f : this.scaledTorque;
		this.wheelFL.motorTorque = (this.driveMode == DriveMode.Rear) ? 0f : this.scaledTorque;
		this.wheelRR.motorTorque = (this.driveMode == DriveMode.Front) ? 0f : this.scaledTorque;
		this.wheelRL.motorTorque = (this.driveMode == DriveMode.Front) ? 0f : this.scaledTorque;
	}



	/// <summary>
	/// Travel is the fraction of suspension extension, taken as 1 when a wheel is off the ground.
	/// Opposite forces along each wheel's up axis push by the difference: 0.6 against 0.4 with
	/// AntiRoll 20000 gives 4000 down on the first wheel and up on the second.
	/// </summary>
	private void DoRollBar(WheelCollider WheelL, WheelCollider WheelR)
	{
		WheelHit hit;
		float travelL = 1f;
		float travelR = 1f;
		bool groundedL = WheelL.GetGroundHit(out hit);
		
		if (groundedL)
		{
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius)/WheelL.suspensionDistance;
		}
		
		bool groundedR = WheelR.GetGroundHit(out hit);
		
		if (groundedR)
		{
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius)/WheelR.suspensionDistance;
		}
		
		float antiRollForce = (travelL - travelR)*this.AntiRoll;
		
		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
			                             WheelL.transform.position);
		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
			                             WheelR.transform.position);
	}
}
