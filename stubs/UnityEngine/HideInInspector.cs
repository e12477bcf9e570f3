// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A field the editor does not show.
	/// </summary>
	public class HideInInspector : System.Attribute
	{
	}
}
