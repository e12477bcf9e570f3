/*
 * Quit prompt with three states. A Cancel press while waiting opens the pause prompt: it switches
 * the HUD and game animators, pauses audio and mutes sfx. A second Cancel quits after the #onQuit
 * animation, while any other key or new touch resumes on the next frame. Losing focus also opens
 * the prompt once listenToFocusChange is set; BootState sets both static flags.
 */
using UnityEngine;
using RenvaTra.AnimatorStateMachines;
using RenvaTra.ProgrammableValidation;
using RenvaTra.InCommon;

public class KuFuQuitter : PVMonoBehaviour
{
	public static bool listenToBackButton = false;
	public static bool listenToFocusChange = false;

	private enum State
	{
		WAITING,
		ASKING,
		QUITTING,
	}

	[SerializeField]
	private AnimatorStateMachine hudASM;
	[SerializeField]
	private AnimatorStateMachine kufuASM;
	public IAudioProvider audioProvider;

	public System.Action onAskQuit;
	public System.Action onResume;

	private bool resume;
	private State state = State.WAITING;

	protected override void OnValidation(OperationResultHandler pResultHandler)
	{
		AssertNotNull(hudASM, "hudASM");
		AssertNotNull(kufuASM, "kufuASM");
	}
	
	void Update()
	{
		// A resume requested on the previous frame runs here, before the back-button flag is
		// checked, so it still happens while listening is off.
		if (resume)
			Resume();

		if (!listenToBackButton)
			return;

		if (Input.GetButtonDown("Cancel"))
		{
			switch (state)
			{
				case State.WAITING:
					AskQuit();
					break;
				case State.ASKING:
					Quit();
					break;
			}
		}
		else if (state == State.ASKING)
		{
			bool pressed = Input.anyKeyDown;
			if (!pressed)
			{
				for (int t = 0; t < Input.touchCount; ++t)
				{
					if (Input.touches[t].phase == TouchPhase.Began)
					{
						pressed = true;
						break;
					}
				}
			}

			if (pressed)
				resume = true;
		}
	}

	private void AskQuit()
	{
		state = State.ASKING;

		if (onAskQuit != null)
			onAskQuit();

		hudASM.ChangeState("#pausein");
		kufuASM.ChangeState("#onPause");
				
		if (audioProvider != null)
		{
			audioProvider.StopChannel("hudSFX", 0f);
			audioProvider.PauseChannel("#all");
			
			audioProvider.Play("hudBlopp");

			audioProvider.SetBusMute("sfx", true);
		}
	}

	private void Resume()
	{
		resume = false;
		state = State.WAITING;

		if (onResume != null)
			onResume();
			
		hudASM.ChangeState("#pauseout");
		kufuASM.ChangeState("#onResume");

		if (audioProvider != null)
		{
			audioProvider.Play("sfxCoin");
			audioProvider.PlayChannel("#all");
			
			audioProvider.SetBusMute("sfx", false);
		}
	}

	private void Quit()
	{
		if (Application.isEditor)
			Debug.Log("Not quitting in editor mode!");
		else
		{
			// QUITTING matches no case in Update, so further Cancel presses are ignored while the
			// quit animation plays.
			state = State.QUITTING;

			kufuASM.ChangeState("#onQuit",
				delegate()
				{
					Application.Quit();
				});
		}
	}

	void OnApplicationFocus(bool focusStatus)
	{
		if (listenToFocusChange && !focusStatus && state == State.WAITING)
		{
			if (!Application.isEditor)
				AskQuit();
		}
	}
}
