/*
 * Application state that loads or reuses the Arcade and KungFury modules during preload. On Begin
 * it puts the arcade in its menu and starts the KungFury scene's demo. The per-frame and unload
 * overrides only defer to the base state.
 */
using System.Collections;
using RenvaTra.Applications;
using RenvaTra.Modules.Arcades;
using RenvaTra.Modules.KungFurys;

namespace Core.States
{
	public class ArcadeState : ApplicationState
	{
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
			UnityEngine.Debug.Log("Main.ArcadeState.Begin");
			
			arcade.GotoMenuState();
			kungFury.scene.Demo();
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
			yield return base.UnloadRoutine();
		}
	}
}
