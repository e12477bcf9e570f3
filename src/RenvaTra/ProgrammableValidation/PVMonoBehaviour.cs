using UnityEngine;
using RenvaTra.InCommon;

namespace RenvaTra.ProgrammableValidation
{
	/// <summary>
	/// A component that validates its references and looks up its elements on Awake; what is
	/// missing is logged, nothing throws.
	/// </summary>
	public abstract class PVMonoBehaviour : MonoBehaviour
	{
		private OperationResultHandler resultHandler;

		protected abstract void OnValidation(OperationResultHandler pResultHandler);

		private void Awake()
		{
			resultHandler = new OperationResultHandler(name);
			OnValidation(resultHandler);
		}

		protected T GetElement<T>()
		{
			return GetElement<T>(null);
		}

		// The first T in this object's hierarchy, inactive ones included, on an object of that
		// name when one is given.
		protected T GetElement<T>(string elementName)
		{
			T[] found = GetComponentsInChildren<T>(true);
			for (int t = 0; t < found.Length; ++t)
			{
				if (elementName == null || ((Component)(object)found[t]).name == elementName)
					return found[t];
			}

			resultHandler.Fail("missing " + typeof(T).Name + " " + elementName);
			return default(T);
		}

		protected void AssertNotNull(Object reference, string referenceName)
		{
			if (reference == null)
				resultHandler.Fail(referenceName + " is null");
		}
	}
}
