using UnityEngine;

public class ArrowMovement : MonoBehaviour {

	public Transform target; //the enemy's target

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Target must be assigned; both rotations run every frame.
	/// </summary>
	void Update() {
		//target lock onto our player
		iTween.LookTo (gameObject, target.position, 2f);

		//face our target
		transform.LookAt(target);
	}
}
