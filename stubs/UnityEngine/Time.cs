// Unity engine stand-in: frame time, set by the host.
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
