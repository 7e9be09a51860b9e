/*
 * The first trigger entry shows the side camera, and counter blocks re-showing it, so a second
 * overlapping entry hides it until an exit resets counter.
 */
using UnityEngine;

public class CameraShifter : MonoBehaviour {
	public Camera sideCam;
	public int counter;


	void OnTriggerEnter(Collider col){
		if (counter == 0) {
			sideCam.gameObject.SetActive (true);
			counter++;
		} else
			sideCam.gameObject.SetActive (false);

	}

	void OnTriggerExit(Collider col){
		sideCam.gameObject.SetActive (false);
		counter = 0;
	}
}
