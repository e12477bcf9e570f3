// Unity engine stand-in: the screen's size, set by the host.
namespace UnityEngine
{
	/// <summary>
	/// Screen size in pixels.
	/// </summary>
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}
}
