// Unity engine stand-in: the running player.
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

		/// <summary>
		/// Set by Quit; the host stops on it.
		/// </summary>
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}

		/// <summary>
		/// No renderer: writes an empty placeholder file at the path.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			string folder = Path.GetDirectoryName(filename);
			if (folder != "")
				Directory.CreateDirectory(folder);
			File.WriteAllBytes(filename, new byte[0]);
		}
	}
}
