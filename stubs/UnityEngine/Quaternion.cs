// Unity engine stand-in: a rotation (nothing rotates here).
namespace UnityEngine
{
	/// <summary>
	/// A rotation.
	/// </summary>
	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}
}
