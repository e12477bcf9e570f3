using System.Collections.Generic;
using UnityEngine;
using RenvaTra.InCommon;

namespace RenvaTra.Modules.AudioManagers
{
	/// <summary>
	/// Plays its items, one AudioSource per channel (a child object named after the channel),
	/// with fades, pauses and muted buses.
	/// </summary>
	public class AudioManager : MonoBehaviour, IAudioProvider
	{
		private const string ALL_CHANNELS = "#all";

		[SerializeField]
		private List<AudioItem> items = new List<AudioItem>();

		private Dictionary<string, AudioSource> channels = new Dictionary<string, AudioSource>();
		private Dictionary<AudioSource, string> buses = new Dictionary<AudioSource, string>();
		private Dictionary<AudioSource, float> fades = new Dictionary<AudioSource, float>();
		private HashSet<string> mutedBuses = new HashSet<string>();

		public void Play(string audioItemID)
		{
			AudioItem item = Find(audioItemID);
			if (item == null)
			{
				Debug.LogWarning("Unknown audio item: " + audioItemID);
				return;
			}

			AudioSource source;
			if (!channels.TryGetValue(item.channel, out source))
			{
				GameObject holder = new GameObject(item.channel);
				holder.transform.parent = transform;
				source = holder.AddComponent<AudioSource>();
				channels[item.channel] = source;
			}

			fades.Remove(source);
			buses[source] = item.bus;
			source.clip = item.clip;
			source.volume = 1f;
			source.mute = mutedBuses.Contains(item.bus);
			source.Play();
		}

		public void PlayUnique(string audioItemID)
		{
			AudioItem item = Find(audioItemID);
			AudioSource source;
			if (item != null && channels.TryGetValue(item.channel, out source) && source.isPlaying && source.clip == item.clip)
				return;

			Play(audioItemID);
		}

		// Fades the channel out over fade seconds, then stops it; 0 stops it at once.
		public void StopChannel(string channel, float fade)
		{
			foreach (AudioSource source in Sources(channel))
			{
				fades.Remove(source);
				if (fade > 0f)
					fades[source] = fade;
				else
					source.Stop();
			}
		}

		public void PauseChannel(string channel)
		{
			foreach (AudioSource source in Sources(channel))
				source.Pause();
		}

		public void PlayChannel(string channel)
		{
			foreach (AudioSource source in Sources(channel))
				source.UnPause();
		}

		public void SetBusMute(string bus, bool mute)
		{
			if (mute)
				mutedBuses.Add(bus);
			else
				mutedBuses.Remove(bus);

			foreach (KeyValuePair<AudioSource, string> playing in buses)
			{
				if (playing.Value == bus)
					playing.Key.mute = mute;
			}
		}

		private void Update()
		{
			foreach (AudioSource source in new List<AudioSource>(fades.Keys))
			{
				source.volume -= Time.deltaTime / fades[source];
				if (source.volume <= 0f)
				{
					source.Stop();
					fades.Remove(source);
				}
			}
		}

		private AudioItem Find(string audioItemID)
		{
			return items.Find(delegate(AudioItem item) { return item.id == audioItemID; });
		}

		private IEnumerable<AudioSource> Sources(string channel)
		{
			foreach (KeyValuePair<string, AudioSource> named in channels)
			{
				if (channel == ALL_CHANNELS || channel == named.Key)
					yield return named.Value;
			}
		}
	}
}
