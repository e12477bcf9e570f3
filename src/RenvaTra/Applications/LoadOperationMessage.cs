namespace RenvaTra.Applications
{
	/// <summary>
	/// Messages a routine yields to the state machine; each waits one frame.
	/// </summary>
	public enum LoadOperationMessage
	{
		DO_PRELOAD_STATE,
	}
}
