/*
 * First application state. It shows the splash screen, loads user data and the audio, arcade and
 * KungFury modules, then preloads KungFury with the arcade's camera, panel collider and audio.
 * Next it waits for the settings fetch to finish or time out, waits for Facebook initialisation
 * where supported, and hides the splash. Begin connects KungFury's render output to the arcade
 * CRT, turns on the quit prompt and moves straight to GameState.
 */
using System.Collections;
using RenvaTra.Applications;
using RenvaTra.Modules.AudioManagers;
using RenvaTra.Modules.Arcades;
using RenvaTra.Modules.KungFurys;

namespace Core.States
{
	public class BootState : ApplicationState
	{
		private AudioManager audio;
		private Arcade arcade;
		private KungFury kungFury;

		private UserData userData;

		private SettingsFetcher settingsFetcher;

		private UnityEngine.Transform splashScreen;

		private bool fbInitDone = false;

		public BootState(SettingsFetcher settingsFetcher, UnityEngine.Transform splashScreen)
		{
			this.settingsFetcher = settingsFetcher;
			this.splashScreen = splashScreen;

			// Back-button handling stays off for the whole boot, so the quit prompt cannot open
			// mid-load; Begin turns it back on.
			KuFuQuitter.listenToBackButton = false;
		}
		
		public override IEnumerable PreloadRoutine()
		{
			splashScreen.gameObject.SetActive(true);

			yield return LoadOperationMessage.DO_PRELOAD_STATE;
			
			userData = new UserData();
			userData.Load();
			
			yield return LoadOrGetModule<AudioManager>(x => audio = x);
			yield return LoadOrGetModule<Arcade>(x => arcade = x);
			yield return LoadOrGetModule<KungFury>(x => kungFury = x);

			kungFury.userData = userData;
			yield return kungFury.Preload(
				arcade.GetCamera(),
				arcade.GetPanelCollider(),
				audio);

			// Polls once per frame. A null fetcher skips the wait entirely, and a timeout ends it
			// without applying any settings.
			while (settingsFetcher != null && !settingsFetcher.hasFetched && !settingsFetcher.hasTimedOut)
			{
				yield return null;
			}

			if (settingsFetcher != null && settingsFetcher.hasFetched)
				userData.SetAdFrequency(settingsFetcher.adFrequency);
			
			yield return base.PreloadRoutine();

			if (PlatformSupport.FacebookSupported) {
				FB.Init(OnFBInit, null);

				while (!fbInitDone)
					yield return null;
			}
			
			splashScreen.gameObject.SetActive(false);
		}
		
		private void OnFBInit() {
			fbInitDone = true;
		}

		public override void Begin()
		{
			base.Begin();
			UnityEngine.Debug.Log("Main.BootState.Begin");

			arcade.SetCRTRenderTexture(kungFury.scene.renderOutput);

			// Booting ends here: the quit prompt listens from now on.
			KuFuQuitter.listenToBackButton = true;
			KuFuQuitter.listenToFocusChange = true;

			ChangeState(new GameState());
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
