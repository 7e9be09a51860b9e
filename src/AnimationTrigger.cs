/*
 * Drives an intro sequence. Start leaves only the dummy camera active and hides the effects, UI,
 * trigger cube and parking area. The public methods then switch single pieces on, and
 * doneAnimating hands control to the main camera with the UI, parking area and trigger enabled.
 */
using UnityEngine;

public class AnimationTrigger : MonoBehaviour {

	public GameObject spwanExplosion;
	public GameObject crashh;
	public GameObject drift;
	public GameObject triggerCube;
	public GameObject canVas;
	public GameObject dummyCam;
	public GameObject mainCam;
	public GameObject parkingArea;

	// Use this for initialization
	void Start () {
		spwanExplosion.SetActive (false);
		crashh.SetActive (false);
		drift.SetActive (false);
		triggerCube.SetActive (false);
		canVas.SetActive (false);
		mainCam.SetActive (false);
		dummyCam.SetActive (true);
		parkingArea.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SpwanExplosion() {
		spwanExplosion.SetActive (true);
	}

	/// <summary>
	/// Nothing here hides the explosion or sound objects again, so they stay active after the
	/// hand-off.
	/// </summary>
	public void doneAnimating(){
		canVas.SetActive (true);
		
		mainCam.SetActive (true);
		dummyCam.SetActive (false);
		parkingArea.SetActive (true);
		triggerCube.SetActive (true);
	}

	public void playCrashSound() {
		crashh.SetActive (true);
	}

	public void playDriftSound() {
		drift.SetActive (true);
	}
}
