// Unity engine stand-in: hides a field from the editor.
namespace UnityEngine
{
	/// <summary>
	/// A field the editor does not show.
	/// </summary>
	public class HideInInspector : System.Attribute
	{
	}
}
