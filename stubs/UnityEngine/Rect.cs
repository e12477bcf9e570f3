// Unity engine stand-in: a rectangle's size.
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
