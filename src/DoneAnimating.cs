/*
 * Start keeps the canvas, main camera and forklift off with the dummy camera on, and doneAnimating
 * reverses all four, so a call before Start would be undone.
 */
using UnityEngine;

public class DoneAnimating : MonoBehaviour {

	public GameObject canVas;
	public GameObject mainCam;
	public GameObject Forklift;
	public GameObject dummyCam;
	// Use this for initialization
	void Start () {

		canVas.SetActive (false);
		mainCam.SetActive (false);
		Forklift.SetActive (false);
		dummyCam.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void doneAnimating()
	{
		canVas.SetActive (true);
		mainCam.SetActive (true);	
		Forklift.SetActive (true);
		dummyCam.SetActive (false);				

	}
}
