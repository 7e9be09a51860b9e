/*
 * Works like CarDrop but also releases the parent body, and through makeItTrue it keeps forcing
 * carObject non-kinematic every frame afterwards. Terrain contact shows failure unless this
 * collider is tagged Player, Finish Stage or Finish Stage 2.
 */
using UnityEngine;

public class CarDrop2 : MonoBehaviour {

	public GameObject carObject;
	public GameObject carParentObject;
	public GameObject displayFailed;
	public bool makeItTrue;

	// Use this for initialization
	void Start () {
		displayFailed.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		// Latched: once a Player-tagged entry sets it, nothing here clears it.
		if (makeItTrue == true) {
			carObject.rigidbody.isKinematic = false;
		}

	}
	
	void OnTriggerEnter(Collider col){
		
		if(this.gameObject.collider.tag == "Player"){
			carObject.rigidbody.isKinematic = false;
			carParentObject.rigidbody.isKinematic = false;
			makeItTrue = true;
		}
		
		if (this.gameObject.collider.tag != "Player") {
			//Parking lot logic here
			Debug.Log("1st if enter");
			if(this.gameObject.collider.tag != "Finish Stage" && 
			   this.gameObject.collider.tag != "Finish Stage 2"&& 
			   col.gameObject.transform.root.tag=="My Terrain" ) {
				Debug.Log("3rd if enter");
				displayFailed.SetActive(true);		
			}
			
			

		}
		
	}
}
