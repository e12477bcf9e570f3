// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A field set from the scene; the host sets it here.
	/// </summary>
	public class SerializeField : System.Attribute
	{
	}
}
