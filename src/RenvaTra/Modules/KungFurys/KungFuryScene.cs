using UnityEngine;
using RenvaTra.AnimatorStateMachines;

namespace RenvaTra.Modules.KungFurys
{
	/// <summary>
	/// The game's scene: what it renders to, its player and its animated states.
	/// </summary>
	public class KungFuryScene : MonoBehaviour
	{
		public RenderTexture renderOutput;
		public Player player;

		[SerializeField]
		private AnimatorStateMachine stateMachine;

		public void Boot()
		{
			stateMachine.ChangeState("#boot");
		}

		public void Demo()
		{
			stateMachine.ChangeState("#demo");
		}

		public void HitCRT()
		{
			stateMachine.ChangeState("#hitCRT");
		}
	}
}
