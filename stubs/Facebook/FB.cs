// Facebook sign-in stand-in (not rebuilt): init completes at once.
using System;

/// <summary>
/// Facebook SDK entry point.
/// </summary>
public static class FB
{
	public static void Init(Action onInitComplete, Action<bool> onHideUnity)
	{
		onInitComplete();
	}
}
