using System;
using UnityEngine;
using RenvaTra.AnimatorStateMachines;

namespace RenvaTra.Modules.Arcades
{
	/// <summary>
	/// The arcade cabinet: its camera, its panel, its CRT screen and its animated states.
	/// </summary>
	public class Arcade : MonoBehaviour
	{
		[SerializeField]
		private Camera arcadeCamera;
		[SerializeField]
		private Collider panelCollider;
		[SerializeField]
		private Renderer crtRenderer;
		[SerializeField]
		private AnimatorStateMachine stateMachine;

		public Camera GetCamera()
		{
			return arcadeCamera;
		}

		public Collider GetPanelCollider()
		{
			return panelCollider;
		}

		public void SetCRTRenderTexture(Texture texture)
		{
			crtRenderer.material.mainTexture = texture;
		}

		public void GotoIntroState()
		{
			stateMachine.ChangeState("#intro");
		}

		public void GotoMenuState()
		{
			stateMachine.ChangeState("#menu");
		}

		public void GotoGameState(Action onReached)
		{
			stateMachine.ChangeState("#game", onReached);
		}
	}
}
