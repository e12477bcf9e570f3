// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A render target (no pixels).
	/// </summary>
	public class RenderTexture : Texture
	{
	}
}
