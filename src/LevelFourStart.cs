/*
 * Runs the level's intro sequence. Start hides the canvas, forklift and main camera and shows the
 * dummy camera; it leaves the sound objects as they are. Sound methods act only while soundEnabled
 * is true. After animationClip sets doneAnimating, Update restores gameplay and enables the
 * forklift and forklift siren sounds.
 */
using UnityEngine;

public class LevelFourStart : MonoBehaviour {

	public GameObject canvas;
	public GameObject forklifter;
	public GameObject dummyCam;
	public GameObject mainCam;
	public bool doneAnimating;
	public GameObject carMovementSound,carSpinnngSound,policeCarSirenSound,forkliftPoliceCarSirenSound,forkliftSound;
	public bool soundEnabled;

	void Start () 
	{
		canvas.SetActive(false);
		forklifter.SetActive(false);
		mainCam.SetActive (false);
		dummyCam.SetActive (true);
	}

	void Update () 
	{
		// doneAnimating stays true, so this block runs again every frame after the intro.
		if (doneAnimating == true)
		{
			canvas.SetActive(true);
			forklifter.SetActive(true);
			mainCam.SetActive(true);
			dummyCam.SetActive(false);
			forkliftSound.SetActive(true);
			forkliftPoliceCarSirenSound.SetActive(true);
		}
	}

	public void animationClip()
	{
		doneAnimating = true;
	}

	public void playCarMovementSound()
	{
		if(soundEnabled)
		{
			carMovementSound.SetActive(true);
		}
	}

	public void playCarSpinningSound()
	{
		if(soundEnabled)
		{
			carSpinnngSound.SetActive(true);
		}
	}

	public void playPoliceCarSirenSound()
	{
		if(soundEnabled)
		{
			policeCarSirenSound.SetActive(true);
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
