/*
 * Toggles GameObjects between an intro state, where Start leaves only the dummy camera active, and
 * a play state that doneAnimating switches on afterwards.
 */
using UnityEngine;

public class AnimationTrigger2 : MonoBehaviour {

	public GameObject forklift;
	public GameObject drift;
	public GameObject canVas;
	public GameObject mainCam;
	public GameObject dummyCam;
	public GameObject plane;

	// Use this for initialization
	void Start () {

		forklift.SetActive (false);
		drift.SetActive (false);
		canVas.SetActive (false);
		mainCam.SetActive (false);

		dummyCam.SetActive (true);
		plane.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void doneAnimating()
	{
		forklift.SetActive (true);
		canVas.SetActive (true);
		mainCam.SetActive (true);

		dummyCam.SetActive (false);
		plane.SetActive (true);					

	}

	/// <summary>
	/// doneAnimating leaves drift inactive, and of the code shown only this method turns it on.
	/// </summary>
	public void driftSound()
	{
		drift.SetActive(true);
	}
}
