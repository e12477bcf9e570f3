// Unity engine stand-in: a touch on the screen.
namespace UnityEngine
{
	/// <summary>
	/// One touch and its phase.
	/// </summary>
	public struct Touch
	{
		public TouchPhase phase;
	}
}
