// Unity engine stand-in: quality settings (nothing renders).
namespace UnityEngine
{
	/// <summary>
	/// Rendering quality.
	/// </summary>
	public static class QualitySettings
	{
		public static int vSyncCount;
	}
}
