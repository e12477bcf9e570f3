// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A point in 2D.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
}
