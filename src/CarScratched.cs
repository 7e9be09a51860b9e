/*
 * Only logs a damage message when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class CarScratched : MonoBehaviour {

	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Debug.Log("Car Damaged");
		}
	}
}
