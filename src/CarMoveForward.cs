using UnityEngine;

public class CarMoveForward : MonoBehaviour {

	Ray ray;
	RaycastHit hit;
	public GameObject carToMove;
	public float currentTime;
	Transform capsTrans;  


	void  Awake()
	{
		//Get the transform component from the object.
		capsTrans = GetComponent<Transform>();     
	}

	void Update () 
	{
		//Create the ray with the defined position and forward direction.
		ray = new Ray(capsTrans.position, capsTrans.forward);

		//If the ray hits...
		if(Physics.Raycast(ray.origin, ray.direction, out hit, 20))
		{
			Debug.Log("Collided with " + hit.collider.name);
			Debug.Log("Distance " + hit.distance);
		}

		//If it were to hit nothing..
		else
		{
				carToMove.transform.Translate(0, 0, Time.deltaTime + Time.deltaTime * 0.1f); 
		}
	}
}
