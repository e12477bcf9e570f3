namespace RenvaTra.InCommon
{
	/// <summary>
	/// Plays audio items by id on channels; "#all" names every channel.
	/// </summary>
	public interface IAudioProvider
	{
		void Play(string audioItemID);
		void PlayUnique(string audioItemID);
		void StopChannel(string channel, float fade);
		void PauseChannel(string channel);
		void PlayChannel(string channel);
		void SetBusMute(string bus, bool mute);
	}
}
