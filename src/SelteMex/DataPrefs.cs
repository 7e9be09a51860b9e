/*
 * Holds app-wide identifiers as static string fields on AdIDs, readable without an instance; none
 * is set here, so each stays null until assigned, and DataPrefs has no members.
 */
using UnityEngine;

namespace SelteMex
{
	public class AdIDs
	{
		public static string AdmobBannerID;
		public static string AdmobInterID;
		public static string InmobiID;
		public static string LeadboltAppTrackerID;
		public static string LeadboltInterID;
		public static string LeadboltDialogID;
		public static string HeyZapPublisherKey;
		public static string UnityAdID;
		public static string FlurryID;
		public static string PackageName;
		public static string GoogleAnalyticsID;
		public static string AppName;
		public static string AppBundleID;
	}

	public class DataPrefs
	{

	}
}
