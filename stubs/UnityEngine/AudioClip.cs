// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// A sound (a blank placeholder).
	/// </summary>
	public class AudioClip : Object
	{
	}
}
