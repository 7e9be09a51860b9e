/*
 * Checks the main menu's start-up and buttons. The first start keeps the screen awake, sets up the
 * ad SDK once and asks for a banner. It asks for an interstitial only when the ad preference is 1.
 * The buttons open the store links and load level selection.
 */
using System.Text.RegularExpressions;
using SelteMex;
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
	[Fact]
	public void StartSetsUpTheAdsOnceThroughTheCallbackAndAsksForABanner () {
		MainMenuScript menu = Make<MainMenuScript> ();
		Host.Frame ();
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True (TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.Contains ("Ad SDK initialized without a configuration", Log);
		Assert.Contains ("Banner requested: MainMenu at the top left", Log);
		Assert.False (menu.playButtonSound.activeSelf || menu.rateUsButtonSound.activeSelf || menu.moreAppsButtonSound.activeSelf);
		Assert.DoesNotContain ("Interstitial", Log);

		// A second menu starts after the preference is set to 1 and the sleep timeout is reset.
		// The initialized flag stays set within one test, so the second menu leaves the sleep
		// timeout alone, the configuration request is logged only once, and this time an
		// interstitial is requested.
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		Application.LoadLevel ("level00");
		Make<MainMenuScript> ();
		Host.Frame ();
		Assert.Equal (SleepTimeout.SystemSetting, Screen.sleepTimeout);
		Assert.Single (Regex.Matches (Log, "Ad configuration request"));
		Assert.Contains ("Interstitial requested: MainMenu", Log);
	}

	[Fact]
	public void ButtonsPlayRateAndOpenMoreApps () {
		MainMenuScript menu = Make<MainMenuScript> ();
		Host.Frame ();
		// Rate and more-apps only log the link opened, and play turns on its sound and loads
		// levelSelecetion.
		menu.gameObject.SendMessage ("rateUsButton");
		Assert.Contains ("Opening market://details?id=com.solvavel.extremeforkliftparking.challenge", Log);
		menu.gameObject.SendMessage ("moreAppsButton");
		Assert.Contains ("Opening https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Log);
		menu.gameObject.SendMessage ("playButton");
		Assert.True (menu.playButtonSound.activeSelf);
		Assert.Equal ("levelSelecetion", Application.loadedLevelName);
	}
}
