// Unity engine stand-in: marks a field the editor sets; the host sets it here.
namespace UnityEngine
{
	/// <summary>
	/// A field set from the scene.
	/// </summary>
	public class SerializeField : System.Attribute
	{
	}
}
