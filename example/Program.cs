// The host's part of a phone build: it loads the main menu, presses Play, shows the level selection and opens level 1.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		Application.LoadLevel ("level00");
		GameObject menu = new GameObject ("MainMenu");
		MainMenuScript script = menu.AddComponent<MainMenuScript> ();
		script.playButtonSound = new GameObject ("PlayButtonSound");
		script.rateUsButtonSound = new GameObject ("RateUsButtonSound");
		script.moreAppsButtonSound = new GameObject ("MoreAppsButtonSound");
		Host.Frame ();
		Host.Frame ();
		Console.WriteLine ("Main menu shown; screen sleep timeout: " + (Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never sleeps" : "system"));

		Console.WriteLine ("Pressing Play");
		menu.SendMessage ("playButton");

		GameObject selection = new GameObject ("LevelSelection");
		LevelUnlocker unlocker = selection.AddComponent<LevelUnlocker> ();
		GameObject[] locks = { unlocker.level2Unlock = new GameObject ("Level2Lock"), unlocker.level3Unlock = new GameObject ("Level3Lock"),
			unlocker.level4Unlock = new GameObject ("Level4Lock"), unlocker.level5Unlock = new GameObject ("Level5Lock"),
			unlocker.level6Unlock = new GameObject ("Level6Lock"), unlocker.level7Unlock = new GameObject ("Level7Lock"),
			unlocker.level8Unlock = new GameObject ("Level8Lock") };
		Host.Frame ();
		Console.WriteLine ("Level 1: open");
		for (int i = 0; i < locks.Length; i++)
			Console.WriteLine ("Level " + (i + 2) + ": " + (locks[i].activeSelf ? "locked" : "open"));

		Console.WriteLine ("Choosing level 1");
		selection.SendMessage ("Level1");
		Console.WriteLine ("Now playing " + Application.loadedLevelName + " (build index " + Application.loadedLevel + ")");
	}
}
