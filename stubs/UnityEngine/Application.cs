// Unity engine stand-in.
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Platform, network and quit; the host may set the platform.
	/// </summary>
	public static class Application
	{
		public static int targetFrameRate;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isEditor;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void CaptureScreenshot(string filename, int superSize)
		{
			string folder = Path.GetDirectoryName(filename);
			if (folder != "")
				Directory.CreateDirectory(folder);
			File.WriteAllBytes(filename, new byte[0]);
		}
	}

	/// <summary>
	/// Where the player runs.
	/// </summary>
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer,
	}

	/// <summary>
	/// Network reachability.
	/// </summary>
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}
}
