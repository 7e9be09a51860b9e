/*
 * Tests this object's own collider tag, not the entering one's. When that tag is Player it
 * releases the car's physics. When the tag is neither Player nor Finish Stage and the entering
 * object's root is tagged My Terrain, it shows the failure display.
 */
using UnityEngine;

public class CarDrop : MonoBehaviour {

	public GameObject carObject;
	public GameObject planeObject;
	public GameObject displayFailed;


	// Use this for initialization
	void Start () {
		displayFailed.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col){

		if(this.gameObject.collider.tag == "Player"){
			Debug.Log("1st If inside GameObject"+ this.gameObject.collider.name);
			carObject.rigidbody.isKinematic = false;	
		}
		
		if (this.gameObject.collider.tag != "Player" &&
			this.gameObject.collider.tag != "Finish Stage" && 
			col.gameObject.transform.root.tag=="My Terrain" ) {
			Debug.Log("2nd If inside GameObject: "+  this.gameObject.collider.name);
			displayFailed.SetActive(true);		
		}


	}
}
