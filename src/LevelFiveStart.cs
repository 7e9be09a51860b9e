/*
 * Runs the level's intro sequence. Start hides the canvas, main camera and forklift, shows the
 * dummy camera and silences four sound objects. During the intro, the police-car sound methods act
 * only while soundEnabled is true. Once doneAnimating sets isDoneAnimating, Update restores
 * gameplay and enables the forklift police and siren sounds.
 */
using UnityEngine;

public class LevelFiveStart : MonoBehaviour {

	public GameObject canVas;
	public GameObject mainCam;
	public GameObject forklifter;
	public GameObject dummyCam;
	public bool isDoneAnimating;
	public GameObject policeCarComing,policeCarSliding,forkliftpolice,forkliftSiren;
	public bool soundEnabled;

	void Start () 
	{
		canVas.SetActive(false);
		mainCam.SetActive(false);
		forklifter.SetActive (false);
		dummyCam.SetActive (true);
		policeCarComing.SetActive(false);
		policeCarSliding.SetActive(false);
		forkliftpolice.SetActive(false);
		forkliftSiren.SetActive(false);
	}

	void Update () 
	{
		// isDoneAnimating is never cleared here, so these calls repeat every frame after the
		// intro.
		if (isDoneAnimating == true)
		{
			canVas.SetActive(true);
			mainCam.SetActive(true);
			forklifter.SetActive(true);
			dummyCam.SetActive (false);
			forkliftpolice.SetActive(true);
			forkliftSiren.SetActive(true);
		}
	}

	public void doneAnimating()
	{
		isDoneAnimating = true;
	}

	public void  policeCarComingSound()
	{
		if (soundEnabled)
		{
			policeCarComing.SetActive(true);
		}
	}

	public void policeCarSlidingSound()
	{
		if (soundEnabled)
		{
			policeCarSliding.SetActive(true);
		}
	}

	public void animationSoundEnabled()
	{
		soundEnabled = true;
	}
	
	public void animationSoundDisabled()
	{
		soundEnabled = false;
	}
}
