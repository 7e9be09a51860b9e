/*
 * Runs an intro with a burning car. Start hides gameplay objects, shows the burning car and the
 * dummy camera, and switches every sound object off. During the intro, the sound methods act only
 * while soundEnabled is true. After animationFinished, Update swaps in the burned car, hides the
 * fire particles and starts the lifter siren and lifter sound.
 */
using UnityEngine;

public class LevelTwoStart : MonoBehaviour {

	public GameObject canVas;
	public GameObject mainCam;
	public GameObject dummyCam;
	public GameObject forklifter;
	public GameObject burningCar,burnedCar,fireParticle;
	public bool finishedAnimating;
	public GameObject carMovementSound,policeCarSirenSound,policeCarBrakeSound,flamesSound,explodeSound,lifterSound,lifterSiren;
	/// <summary>
	/// Set and cleared by animationSoundEnabled and animationSoundDisabled.
	/// </summary>
	public bool soundEnabled;

	void Start () 
	{
		canVas.SetActive (false);
		mainCam.SetActive (false);
		forklifter.SetActive (false);
		burningCar.SetActive (true);
		burnedCar.SetActive(false);
		dummyCam.SetActive (true);
		carMovementSound.SetActive(false);
		policeCarSirenSound.SetActive (false);
		policeCarBrakeSound.SetActive(false);
		flamesSound.SetActive(false);
		explodeSound.SetActive(false);
		lifterSound.SetActive(false);
		lifterSiren.SetActive(false);
	}

	void Update () 
	{
		// finishedAnimating is never reset here, so these SetActive calls repeat every frame for
		// the rest of the level.
		if (finishedAnimating == true)
		{
			canVas.SetActive (true);
			mainCam.SetActive(true);
			forklifter.SetActive(true);
			dummyCam.SetActive(false);
			burningCar.SetActive (false);
			burnedCar.SetActive (true);
			fireParticle.SetActive(false);
			lifterSiren.SetActive(true);
			lifterSound.SetActive(true);
		}
	}

	/// <summary>
	/// Only sets the flag; the actual switch-over happens in the next Update.
	/// </summary>
	public void animationFinished()
	{
		finishedAnimating = true;
	}

	public void playPoliceCarBrakeSound()
	{
		if(soundEnabled)
		{
			policeCarBrakeSound.SetActive(true);
		}
	}

	public void playPoliceCarSirenSound()
	{
		if(soundEnabled)
		{
			policeCarSirenSound.SetActive(true);
		}
	}

	public void playFlamesSoundSound()
	{
		if(soundEnabled)
		{
			flamesSound.SetActive(true);
		}
	}

	public void playExplodeSound()
	{
		if(soundEnabled)
		{
			explodeSound.SetActive(true);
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
