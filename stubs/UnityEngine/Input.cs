// Unity engine stand-in: input, whose state the host sets each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keys held, keys released and buttons pressed this frame, and the touches.
	/// </summary>
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static HashSet<string> buttonsDown = new HashSet<string>();
		public static bool anyKeyDown;
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonsDown.Contains(buttonName);
		}
	}
}
