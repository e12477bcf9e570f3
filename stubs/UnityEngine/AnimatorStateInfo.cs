// Unity engine stand-in: the state an animator layer is in.
namespace UnityEngine
{
	/// <summary>
	/// How far the current animation has played.
	/// </summary>
	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}
}
