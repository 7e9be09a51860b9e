using UnityEngine;

public class ArrowsMovement : MonoBehaviour {
	
	public Transform planeTarget;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(planeTarget);
		
	}
}
