// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A script component; the host calls its messages.
	/// </summary>
	public class MonoBehaviour : Component
	{
	}
}
