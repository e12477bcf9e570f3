// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A material and its main texture.
	/// </summary>
	public class Material : Object
	{
		public Texture mainTexture;
	}
}
