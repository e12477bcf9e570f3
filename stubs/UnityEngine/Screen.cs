// Unity engine stand-in.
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
