/*
 * Platform switches for optional services. Unibill, Facebook, Unity Analytics and the settings
 * fetcher are enabled only on Android and iOS, and Steam is off everywhere. BootState,
 * SettingsFetcher and the analytics behaviour read these before touching the services.
 */
using UnityEngine;

public static class PlatformSupport
{
	public static bool UnibillSupported
	{
		get
		{
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
				return true;
			default:
				return false;
			}
		}
	}

	public static bool FacebookSupported
	{
		get { 
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
				return true;
			default:
				return false;
			}
		}
	}

	public static bool SteamSupported
	{
		get
		{
			return false;
		}
	}
	
	public static bool UnityAnalyticsSupported
	{
		get
		{
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
				return true;
			default:
				return false;
			}
		}
	}

	public static bool SettingsFetcherSupported
	{
		get
		{
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
				return true;
			default:
				return false;
			}
		}
	}
}
