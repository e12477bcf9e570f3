// Unity engine stand-in: a texture (no pixels).
namespace UnityEngine
{
	/// <summary>
	/// A texture.
	/// </summary>
	public class Texture : Object
	{
	}
}
