using UnityEngine;

public class ObjectiveCompleted : MonoBehaviour 
{
	public GameObject canVasObjectComplete;
	
	public GameObject endSound;
	
	public GameObject endSound1;
	
	// Use this for initialization
	void Start () 
	{
		endSound.SetActive(true);
		
		endSound1.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both end sounds are switched off every frame while the completion canvas shows, and this
		// script never switches them back on.
		if(canVasObjectComplete.activeSelf == true)
		{
			endSound.SetActive(false);
			
			endSound1.SetActive(false);
		}
	}
}
