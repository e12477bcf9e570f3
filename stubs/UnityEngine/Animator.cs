// Unity engine stand-in: an animator that keeps the triggers set on it (nothing animates).
using System.Collections.Generic;
using System.Collections.Immutable;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the triggers set, in order, for the host to read.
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

		/// <summary>
		/// Never: nothing animates.
		/// </summary>
		public bool IsInTransition(int layerIndex)
		{
			return false;
		}
	}
}
