// Unity engine stand-in: the platforms the scripts tell apart.
namespace UnityEngine
{
	/// <summary>
	/// Where the player runs.
	/// </summary>
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer,
	}
}
