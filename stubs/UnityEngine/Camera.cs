// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A camera; nothing renders.
	/// </summary>
	public class Camera : Component
	{
	}
}
