/*
 * Forwards audio requests to an injected IAudioProvider, which it gets through the Preload
 * coroutine or a later UpdateWith call. Each play or stop method throws if neither has run yet.
 */
using System;
using System.Collections;
using UnityEngine;
using RenvaTra;
using RenvaTra.InCommon;

public class AudioTrigger : MonoBehaviour,
								IPreloadable<IAudioProvider>,
								IUpdatable<IAudioProvider>
{
	private IAudioProvider audioProvider;
	
	public IEnumerable Preload(IAudioProvider audioProvider)
	{
		// Preload is an iterator, so this assignment runs only once the caller starts enumerating
		// the result, not when Preload is called.
		this.audioProvider = audioProvider;
		yield return null;
	}

	public void UpdateWith(IAudioProvider audioProvider)
	{
		this.audioProvider = audioProvider;
	}
	
	public void PlayAudio(string audioItemID)
	{
		if (audioProvider == null)
			throw new NullReferenceException("IAudioProvider not set");

		audioProvider.Play(audioItemID);
	}

	public void PlayUniqueAudio(string audioItemID)
	{
		if (audioProvider == null)
			throw new NullReferenceException("IAudioProvider not set");

		audioProvider.PlayUnique(audioItemID);
	}

	public void StopChannel(string channel)
	{
		if (audioProvider == null)
			throw new NullReferenceException("IAudioProvider not set");

		audioProvider.StopChannel(channel, 0.2f);
	}
}
