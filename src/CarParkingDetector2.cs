/*
 * Hides plane1 when an object tagged Car or Car2 enters this trigger, and ignores any other
 * object.
 */
using UnityEngine;

public class CarParkingDetector2 : MonoBehaviour {
	public GameObject plane1;

	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Car" || col.gameObject.tag == "Car2")
		{
			plane1.SetActive(false);
		}
	}
}
