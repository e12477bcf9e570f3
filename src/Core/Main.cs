/*
 * Persistent entry behaviour that owns the application state machine. On Start it caps the frame
 * rate, keeps its object across scene loads and enters BootState with the serialized settings
 * fetcher and the splash screen found during validation. After that it passes Update and
 * FixedUpdate into the machine and relays pause events to the current state.
 */
using UnityEngine;
using Core.States;
using RenvaTra.ProgrammableValidation;
using RenvaTra.InCommon;

namespace Core
{
	public class Main : PVMonoBehaviour
	{
		[SerializeField]
		private SettingsFetcher settingsFetcher;

		private Transform splashScreen;
		
		private RenvaTra.Applications.ApplicationStateMachine statemachine =
			new RenvaTra.Applications.ApplicationStateMachine();
		
		protected override void OnValidation(OperationResultHandler pResultHandler)
		{
			GetElement<UnityEngine.EventSystems.EventSystem>();
			GetElement<UnityEngine.EventSystems.TouchInputModule>();
			GetElement<UnityEngine.EventSystems.StandaloneInputModule>();
			
			splashScreen = GetElement<Transform>("Splash Screen");
		}

		private void Start()
		{
			Application.targetFrameRate = 30;
			QualitySettings.vSyncCount = 1;
			DontDestroyOnLoad(this.gameObject);

			statemachine.ChangeState(new BootState(settingsFetcher, splashScreen));
		}

		private void Update()
		{
			statemachine.Update();
		}

		private void FixedUpdate()
		{
			statemachine.FixedUpdate();
		}

		private void OnApplicationPause(bool paused)
		{
			Debug.Log("OnApplicationPause: " + paused);

			// Skips the relay when a pause arrives while the machine has no current state.
			if (statemachine.currentState != null)
				statemachine.currentState.OnApplicationPaused(paused);
		}
		
		private void OnApplicationFocus(bool focusStatus)
		{
		}

		private void OnApplicationQuit()
		{
		}
	}
}
