// Unity engine stand-in: a texture a camera renders into (no pixels).
namespace UnityEngine
{
	/// <summary>
	/// A render target.
	/// </summary>
	public class RenderTexture : Texture
	{
	}
}
