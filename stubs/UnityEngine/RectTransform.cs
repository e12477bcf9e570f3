// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A transform with a rectangle and a pivot.
	/// </summary>
	public class RectTransform : Transform
	{
		public Rect rect;
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
	}
}
