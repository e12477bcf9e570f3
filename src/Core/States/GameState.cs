/*
 * Main play state. It listens to the player's hit event only while the state is active and shakes
 * the CRT on each hit. The first entry in a process plays the arcade intro and boots the KungFury
 * scene. Later entries switch to the arcade's game state and start the demo through a callback.
 */
using System.Collections;
using RenvaTra.Applications;
using RenvaTra.Modules.Arcades;
using RenvaTra.Modules.KungFurys;

namespace Core.States
{
	public class GameState : ApplicationState
	{
		/// <summary>
		/// Static, so it stays false for every GameState created after the first one has begun.
		/// </summary>
		private static bool firstLoad = true;

		private Arcade arcade;
		private KungFury kungFury;
		
		public override IEnumerable PreloadRoutine()
		{
			yield return LoadOrGetModule<Arcade>(x => arcade = x);
			yield return LoadOrGetModule<KungFury>(x => kungFury = x);
			
			yield return base.PreloadRoutine();
		}

		public override void Begin()
		{
			base.Begin();
			UnityEngine.Debug.Log("Main.GameState.Begin");

			kungFury.scene.player.onHit += OnPlayerHit;

			if (firstLoad)
			{
				arcade.GotoIntroState();
				kungFury.scene.Boot();
				firstLoad = false;
			}
			else
			{
				arcade.GotoGameState(() => kungFury.scene.Demo());
			}
		}

		public void OnPlayerHit(Player player, Enemy enemy) {
			kungFury.scene.HitCRT();
		}

		public override void Update()
		{
			base.Update();
		}

		public override void FixedUpdate()
		{
			base.FixedUpdate();
		}

		public override IEnumerable UnloadRoutine()
		{
			kungFury.scene.player.onHit -= OnPlayerHit;
			yield return base.UnloadRoutine();
		}
	}
}
