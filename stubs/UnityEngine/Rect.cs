// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A rectangle; only its width is used.
	/// </summary>
	public struct Rect
	{
		public float width;
	}
}
