/*
 * Runs the main menu. Start sets up the TenlogixAds layer once per run, shows a banner and
 * sometimes an interstitial, and hides the button sound objects. The button handlers turn their
 * sound on, load the next scene or open store pages. The network callbacks pass their outcome to
 * TenlogixAds.init.
 */
using UnityEngine;
using System;
using SelteMex;

public class MainMenuScript : PELDERIXNetworkHandlerDelegate 
{
	public static string MORE_APPS_URL; 
	
	public GameObject playButtonSound;
	public GameObject rateUsButtonSound;
	public GameObject moreAppsButtonSound;
	
	// Use this for initialization
	void Start () 
	{
		// Setup runs only until the SDK reports itself initialized, so returning to this menu
		// skips it and the screen sleep setting made here.
		if(!TenlogixAds.tenlogixAdsSdk_initialized)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		NetworkHandler networkCallback=new NetworkHandler(this);
			
		TenlogixAds.setConfig(false, "com.solvavel.extremeforkliftparking.challenge", "Extreme Forklifter 3D", "3",networkCallback);
		}
		// The banner and sound-object resets run on every visit, whether or not setup ran.
		TenlogixAds.getBanner ("MainMenu",TenlogixAds.BannerTopLeftPosition,true);
		playButtonSound.SetActive(false);
		rateUsButtonSound.SetActive(false);
		moreAppsButtonSound.SetActive(false);
		
		// GetInt returns 0 when the key was never saved, so no interstitial is shown until
		// something stores 1.
		if (PlayerPrefs.GetInt("ChartBoastPart") == 1)
		{
			TenlogixAds.getInterestitial("MainMenu", "pictureZone");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape is also what the Android back button reports to Unity, so back exits from the
		// menu.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public void playButton()
	{
		playButtonSound.SetActive(true);
		
		Application.LoadLevel("levelSelecetion");
	}
	
	public void rateUsButton()
	{
		Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
	}
	
	public void moreAppsButton()
	{
		MORE_APPS_URL	="https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en";
		Application.OpenURL(MORE_APPS_URL);
	}
	
    public override void NetworkCallFailure(string errorMsg)
	 {
		// A null argument is passed on failure, so init gets no server data.
		TenlogixAds.init(null);
	 }

	   public override void NetworkCallSuccess(System.String data)
	{
		TenlogixAds.init(data);
 	}
}
