using UnityEngine;

public class PauseMenu : MonoBehaviour 
{	
	public GameObject pauseMenu;
	
	public GameObject up;
	public GameObject down;
	public GameObject left;
	public GameObject right;
	public GameObject breakofLift;
	
	public GameObject forklifter;
	
	public GameObject lifterUp;
	public GameObject lifterDown;
	
	public GameObject cameras;
	public GameObject pause;
		
	// Use this for initialization
	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void retry()
	{
		// Reloading the current scene index resets all level state.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Undoes the pause set by PauseMenuCall: it restores the drive controls, lift-up control, pause
	/// button and cameras, and turns kinematic off so physics moves the forklift again.
	/// </summary>
	public void resume()
	{
		pauseMenu.SetActive(false);
		up.SetActive(true);
		down.SetActive(true);
		left.SetActive(true);
		right.SetActive(true);
		lifterUp.SetActive(true);
		
		pause.SetActive(true);
		cameras.SetActive(true);
		
		forklifter.rigidbody.isKinematic = false;
		
		breakofLift.SetActive(true);
		
	}
	
	
	public void home()
	{
		Application.LoadLevel("level00");
	}

}
