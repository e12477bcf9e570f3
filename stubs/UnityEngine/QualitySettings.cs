// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// Rendering quality; nothing renders.
	/// </summary>
	public static class QualitySettings
	{
		public static int vSyncCount;
	}
}
