// Unity engine stand-in.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Integers stored by key, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
		}
	}
}
