// Unity engine stand-in: a material.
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
