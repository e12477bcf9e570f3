// Unity engine stand-in.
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

	/// <summary>
	/// One touch and its phase.
	/// </summary>
	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>
	/// Where a touch is in its life.
	/// </summary>
	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
	}
}
