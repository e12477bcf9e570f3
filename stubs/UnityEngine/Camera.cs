// Unity engine stand-in: a camera (nothing renders).
namespace UnityEngine
{
	/// <summary>
	/// A camera component.
	/// </summary>
	public class Camera : Component
	{
	}
}
