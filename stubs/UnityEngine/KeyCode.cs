// Unity engine stand-in: the keys the scripts name.
namespace UnityEngine
{
	/// <summary>
	/// Keyboard keys.
	/// </summary>
	public enum KeyCode
	{
		Alpha0,
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha9,
		L,
		O,
		U,
		X,
	}
}
