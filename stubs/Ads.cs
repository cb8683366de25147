// Stand-ins for the ad and analytics services (not rebuilt here): they log what they are asked. No
// network plays a video here, so Show plays it at once and hands the reward on as the game's ad wrapper
// does, to each active script that takes it.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public class ShowOptions { }

	public static class Advertisement
	{
		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			Debug.Log("Advertisement.Show " + (zoneId ?? "(default zone)") + ": video played");
			foreach (MonoBehaviour script in PlayerLoop.ActiveScripts())
				if (script is SelteMex.IUserIncentivizedCallback)
					((SelteMex.IUserIncentivizedCallback)script).incentivizeUsers();
		}
	}
}

namespace SelteMex
{
	public static class MelrovikAds
	{
		public static void destroyBanners()
		{
			Debug.Log("MelrovikAds.destroyBanners");
		}
	}
}

public static class TenlogixAds
{
	public static void logScreen(string name)
	{
		Debug.Log("TenlogixAds.logScreen " + name);
	}

	public static void onApplicationQuit()
	{
		Debug.Log("TenlogixAds.onApplicationQuit");
	}
}

public static class AdNetworkID_Android
{
	public const string PACKAGE_NAME = "com.standin.busgame";
}
