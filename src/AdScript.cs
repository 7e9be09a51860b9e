using UnityEngine;

public class AdScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		SelteMex.TenlogixAds.getInterestitial ("GamePlay", "pictureZone");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
