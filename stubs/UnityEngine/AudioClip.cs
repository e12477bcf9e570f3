// Unity engine stand-in: a sound (a blank placeholder).
namespace UnityEngine
{
	/// <summary>
	/// A sound.
	/// </summary>
	public class AudioClip : Object
	{
	}
}
