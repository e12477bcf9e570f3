// Unity engine stand-in: a collider (no physics: the host sends OnTriggerEnter).
namespace UnityEngine
{
	/// <summary>
	/// A collider component.
	/// </summary>
	public class Collider : Component
	{
	}
}
