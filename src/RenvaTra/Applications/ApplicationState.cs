using System;
using System.Collections;
using UnityEngine;

namespace RenvaTra.Applications
{
	/// <summary>
	/// A state of the application; every step does nothing unless overridden.
	/// </summary>
	public class ApplicationState
	{
		internal ApplicationStateMachine machine;

		public virtual IEnumerable PreloadRoutine()
		{
			yield break;
		}

		public virtual void Begin()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void FixedUpdate()
		{
		}

		public virtual IEnumerable UnloadRoutine()
		{
			yield break;
		}

		public virtual void OnApplicationPaused(bool paused)
		{
		}

		protected void ChangeState(ApplicationState state)
		{
			machine.ChangeState(state);
		}

		// Hands over the loaded module of type T; when none is loaded, adds one to a new object
		// named after T, kept across loads.
		protected IEnumerable LoadOrGetModule<T>(Action<T> onLoaded) where T : MonoBehaviour, new()
		{
			T module = UnityEngine.Object.FindObjectOfType<T>();
			if (module == null)
			{
				GameObject holder = new GameObject(typeof(T).Name);
				UnityEngine.Object.DontDestroyOnLoad(holder);
				module = holder.AddComponent<T>();
			}

			onLoaded(module);
			yield break;
		}
	}
}
