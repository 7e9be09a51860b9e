using UnityEngine;

public class PlaySounds : MonoBehaviour 
{
	public GameObject carMovement;
	
	public GameObject carSliding;
	
	public GameObject carCrash;
	
	// Use this for initialization
	void Start () 
	{
		carMovement.SetActive(false);
		
		carSliding.SetActive(false);
		
		carCrash.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
				   
	{
		
	}
	
	/// <summary>
	/// Any collider entering this trigger switches on all three sound objects, and none are
	/// switched off again here.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		carMovement.SetActive(true);
		
		carSliding.SetActive(true);
		
		carCrash.SetActive(true);
	}
}
