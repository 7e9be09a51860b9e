/*
 * Holds gameplay back during an intro: Start leaves only dummyCam active. After animationFinished
 * sets the flag, Update swaps dummyCam for mainCam, canVas and forkLifter.
 */
using UnityEngine;

public class PoliceReady : MonoBehaviour 
{
	public GameObject mainCam;
	
	public GameObject canVas;
	
	public GameObject forkLifter;
	
	public GameObject dummyCam;
	
	public bool animFinished;

	// Use this for initialization
	void Start () 
	{
		mainCam.SetActive(false);
		
		canVas.SetActive(false);
		
		forkLifter.SetActive(false);
		
		dummyCam.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
			// The flag is never cleared, so these activations repeat every frame once it is set.
			if(animFinished == true)
			{
				mainCam.SetActive(true);
		
				canVas.SetActive(true);
		
				forkLifter.SetActive(true);
				
				dummyCam.SetActive(false);
			}
	}
	
	public void animationFinished()
	{
		animFinished = true;
	}
}
