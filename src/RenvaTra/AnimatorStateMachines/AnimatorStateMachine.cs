using System;
using UnityEngine;

namespace RenvaTra.AnimatorStateMachines
{
	/// <summary>
	/// Drives the Animator on its object: a state is the trigger that leads to it.
	/// </summary>
	public class AnimatorStateMachine : MonoBehaviour
	{
		private Action onDone;
		private float changeTime;

		public void ChangeState(string state)
		{
			ChangeState(state, null);
		}

		// onDone runs from a later Update, once the Animator is not in transition.
		public void ChangeState(string state, Action onDone)
		{
			GetComponent<Animator>().SetTrigger(state);
			this.onDone = onDone;
			changeTime = Time.time;
		}

		private void Update()
		{
			if (onDone != null && Time.time > changeTime && !GetComponent<Animator>().IsInTransition(0))
			{
				Action done = onDone;
				onDone = null;
				done();
			}
		}
	}
}
