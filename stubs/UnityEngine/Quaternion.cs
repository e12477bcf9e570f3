// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A rotation; nothing rotates here.
	/// </summary>
	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}
}
