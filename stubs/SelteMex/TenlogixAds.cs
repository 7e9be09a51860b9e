// Stand-in of the ad SDK: no ad network here. It keeps the configuration, asks the handler for the ad
// configuration (which, with no ad server, fails) and logs each ad request without showing an ad.
using UnityEngine;

namespace SelteMex
{
	public class TenlogixAds
	{
		public const int BannerTopLeftPosition = 0;
		public static bool tenlogixAdsSdk_initialized;

		public static void setConfig(bool testAds, string packageName, string appName, string version, NetworkHandler networkCallback)
		{
			AdNetworkID_Android.PACKAGE_NAME = packageName;
			networkCallback.requestAdConfig(packageName);
		}

		public static void init(string data)
		{
			tenlogixAdsSdk_initialized = true;
			Debug.Log("Ad SDK initialized" + (data == null ? " without a configuration" : ""));
		}

		public static void getBanner(string placement, int position, bool show)
		{
			Debug.Log("Banner requested: " + placement + (position == BannerTopLeftPosition ? " at the top left" : ""));
		}

		public static void getInterestitial(string placement, string zone)
		{
			Debug.Log("Interstitial requested: " + placement);
		}
	}

	public class AdNetworkID_Android
	{
		public static string PACKAGE_NAME;
	}

	/// <summary>Reports the outcome of the ad configuration request to its delegate.</summary>
	public class NetworkHandler
	{
		readonly PELDERIXNetworkHandlerDelegate handlerDelegate;

		public NetworkHandler(PELDERIXNetworkHandlerDelegate handlerDelegate)
		{
			this.handlerDelegate = handlerDelegate;
		}

		public void requestAdConfig(string packageName)
		{
			Debug.Log("Ad configuration request for " + packageName + " failed: no ad server");
			handlerDelegate.NetworkCallFailure("No ad server to give the configuration of " + packageName);
		}
	}
}
