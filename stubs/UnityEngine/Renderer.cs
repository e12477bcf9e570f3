// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// Holds the material it would draw with; nothing renders.
	/// </summary>
	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
