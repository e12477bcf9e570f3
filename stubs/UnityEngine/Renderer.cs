// Unity engine stand-in: a renderer (nothing renders).
namespace UnityEngine
{
	/// <summary>
	/// Holds the material it would draw with.
	/// </summary>
	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
