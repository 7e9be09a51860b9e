/*
 * When MovementDone is called, it ends an intro by enabling the main camera, canvas, props and
 * forklift and disabling the dummy camera.
 */
using UnityEngine;

public class CarMovementStart : MonoBehaviour {

	public GameObject mainCam;
	public GameObject dummyCam;
	public GameObject canvas;
	public GameObject props;
	public GameObject forklift;
	public bool movementDone;

	void Start ()
	{
	
	}
	
	void Update () 
	{
	
	}

	public void MovementDone()
	{
		mainCam.SetActive(true);
		canvas.SetActive (true);
		props.SetActive (true);
		forklift.SetActive (true);
		dummyCam.SetActive (false);
	}
}
