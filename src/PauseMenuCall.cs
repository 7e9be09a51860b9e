/*
 * Pauses play: callPauseMenu shows pauseMenu, hides the drive, lift-up, pause and brake controls
 * and the cameras, and freezes the forklift. PauseMenu.resume undoes the same objects.
 */
using UnityEngine;

public class PauseMenuCall : MonoBehaviour 
{
	public GameObject pauseMenu;

	public GameObject up;
	public GameObject down;
	public GameObject left;
	public GameObject right;
	
	public GameObject forklifter;

	public GameObject lifterUp;
	public GameObject lifterDown;
	
	public GameObject cameras;
	public GameObject pause;
	
	public GameObject breakofLift;
		
	// Use this for initialization
	void Start () 
	{
		// Starts hidden so the menu only appears through callPauseMenu.
		pauseMenu.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void callPauseMenu()
	{ 
		  SelteMex.TenlogixAds.getInterestitial("Pause", "pictureZone");
		pauseMenu.SetActive(true);
		up.SetActive(false);
		down.SetActive(false);
		left.SetActive(false);
		right.SetActive(false);

		lifterUp.SetActive(false);

		pause.SetActive(false);

		// A kinematic rigidbody is not moved by physics, so the forklift holds still until resume
		// clears the flag.
		forklifter.rigidbody.isKinematic = true;

		cameras.SetActive(false);
		
		breakofLift.SetActive(false);
	}
}
