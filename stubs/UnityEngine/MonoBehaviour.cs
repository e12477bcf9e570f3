// Unity engine stand-in: the base of scripts; the host calls their messages.
namespace UnityEngine
{
	/// <summary>
	/// A script component.
	/// </summary>
	public class MonoBehaviour : Component
	{
	}
}
