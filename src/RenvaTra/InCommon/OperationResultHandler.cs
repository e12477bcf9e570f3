using UnityEngine;

namespace RenvaTra.InCommon
{
	/// <summary>
	/// Carries the failures of an operation on an object to the log.
	/// </summary>
	public class OperationResultHandler
	{
		private string owner;

		public OperationResultHandler(string owner)
		{
			this.owner = owner;
		}

		public void Fail(string message)
		{
			Debug.LogError(owner + ": " + message);
		}
	}
}
