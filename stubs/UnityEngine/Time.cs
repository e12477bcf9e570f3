// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// Seconds since the start and since the last frame.
	/// </summary>
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}
}
