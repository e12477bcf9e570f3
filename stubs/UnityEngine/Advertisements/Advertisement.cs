// Ads service stand-in (not rebuilt): records its start; no ad is shown.
namespace UnityEngine.Advertisements
{
	/// <summary>
	/// Ads, supported on Android and iOS only.
	/// </summary>
	public static class Advertisement
	{
		public static bool isInitialized;
		public static bool allowPrecache;
		public static string gameId;

		public static bool isSupported
		{
			get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
		}

		public static void Initialize(string appId, bool testMode)
		{
			gameId = appId;
			isInitialized = true;
			Debug.Log("Ads initialized: " + appId + (testMode ? " (test mode)" : ""));
		}
	}
}
