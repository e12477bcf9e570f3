// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A collider; no physics: the host sends OnTriggerEnter.
	/// </summary>
	public class Collider : Component
	{
	}
}
