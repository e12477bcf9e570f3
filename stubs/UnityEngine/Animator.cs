// Unity engine stand-in.
using System.Collections.Generic;
using System.Collections.Immutable;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the triggers set, in order, for the host to read; nothing animates.
	/// </summary>
	public class Animator : Component
	{
		private static Dictionary<int, string> names = new Dictionary<int, string>();

		public ImmutableList<string> triggers = ImmutableList<string>.Empty;

		public static int StringToHash(string name)
		{
			int hash = name.GetHashCode();
			names[hash] = name;
			return hash;
		}

		public void SetTrigger(string name)
		{
			triggers = triggers.Add(name);
		}

		public void SetTrigger(int id)
		{
			SetTrigger(names[id]);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo();
		}

		public bool IsInTransition(int layerIndex)
		{
			return false;
		}
	}

	/// <summary>
	/// How far the current animation has played.
	/// </summary>
	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}
}
