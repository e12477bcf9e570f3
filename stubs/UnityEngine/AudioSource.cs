// Unity engine stand-in: an audio source as plain state (no sound).
namespace UnityEngine
{
	/// <summary>
	/// Plays a clip: playing, paused or stopped, with volume and mute.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute;
		private bool playing;
		private bool paused;

		public bool isPlaying
		{
			get { return playing; }
		}

		public void Play()
		{
			playing = true;
			paused = false;
		}

		public void Stop()
		{
			playing = false;
			paused = false;
		}

		public void Pause()
		{
			paused = playing;
			playing = false;
		}

		public void UnPause()
		{
			playing = playing || paused;
			paused = false;
		}
	}
}
