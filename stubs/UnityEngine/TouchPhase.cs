// Unity engine stand-in: the phase of a touch.
namespace UnityEngine
{
	/// <summary>
	/// Where a touch is in its life.
	/// </summary>
	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
	}
}
