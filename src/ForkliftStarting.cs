/*
 * Runs an intro animation before gameplay. Start hides the main camera, canvas and forklift, shows
 * a dummy camera, and switches most sound objects off. During the intro, the play methods turn
 * sound objects on only while soundEnabled is true. After animationHasEnded sets animationEnded,
 * Update restores the gameplay objects, hides secForklifter and enables the ignition sound.
 */
using UnityEngine;

public class ForkliftStarting : MonoBehaviour {

	public GameObject mainCm;
	public GameObject canVas;
	public GameObject forklifter;
	public GameObject dummyCam;
	public GameObject secForklifter;
	public bool animationEnded;
	public GameObject carMovementSound,carSpinnngSound,carsHornSound,policeCarSirenSound,carBrakeSound,carIgnition;
	/// <summary>
	/// Toggled by animationSoundEnabled and animationSoundDisabled; a play call made while it is
	/// false does nothing.
	/// </summary>
	public bool soundEnabled;

	void Start()
	{
		mainCm.SetActive (false);
		canVas.SetActive(false);
		forklifter.SetActive(false);
		dummyCam.SetActive (true);
		carMovementSound.SetActive (false);
		carSpinnngSound.SetActive (false);
		carsHornSound.SetActive (false);
		policeCarSirenSound.SetActive (false);
		carIgnition.SetActive (false);
	}


	void Update()
	{
		// animationEnded is never cleared here, so this block repeats every frame once the intro
		// ends.
		if (animationEnded == true)
		{
			mainCm.SetActive(true);
			canVas.SetActive(true);
			forklifter.SetActive(true);
			dummyCam.SetActive(false);
			secForklifter.SetActive(false);
			carIgnition.SetActive(true);
		}
	}

	public void animationHasEnded()
	{
		animationEnded = true;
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

	public void playCarBrakeSound()
	{
		if(soundEnabled)
		{
			carBrakeSound.SetActive(true);
		}
	}

	public void playCarHornSound()
	{
		if(soundEnabled)
		{
			carsHornSound.SetActive(true);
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
