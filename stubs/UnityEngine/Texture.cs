// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A texture (no pixels).
	/// </summary>
	public class Texture : Object
	{
	}
}
