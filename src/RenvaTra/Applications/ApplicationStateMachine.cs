using System.Collections;
using System.Collections.Generic;

namespace RenvaTra.Applications
{
	/// <summary>
	/// Holds the current state and steps its routines, one yielded value per Update.
	/// </summary>
	public class ApplicationStateMachine
	{
		public ApplicationState currentState;

		private ApplicationState nextState;
		private Stack<IEnumerator> routines = new Stack<IEnumerator>();
		private bool begun;

		// The change starts at the next Update: unload the current state, preload the new one, then Begin.
		public void ChangeState(ApplicationState state)
		{
			nextState = state;
		}

		public void Update()
		{
			if (nextState != null)
			{
				begun = false;
				routines.Clear();
				routines.Push(Change(nextState).GetEnumerator());
				nextState = null;
			}

			if (begun)
				currentState.Update();
			else
				Step();
		}

		public void FixedUpdate()
		{
			if (begun)
				currentState.FixedUpdate();
		}

		private IEnumerable Change(ApplicationState state)
		{
			if (currentState != null)
				yield return currentState.UnloadRoutine();

			currentState = state;
			state.machine = this;
			yield return state.PreloadRoutine();

			begun = true;
			state.Begin();
		}

		// A yielded IEnumerable runs to its end before its routine goes on; any other value waits one frame.
		private void Step()
		{
			while (routines.Count > 0)
			{
				IEnumerator routine = routines.Peek();
				if (!routine.MoveNext())
				{
					routines.Pop();
					continue;
				}

				IEnumerable nested = routine.Current as IEnumerable;
				if (nested == null)
					return;
				routines.Push(nested.GetEnumerator());
			}
		}
	}
}
