using System;
using UnityEngine;

namespace RenvaTra.Modules.AudioManagers
{
	/// <summary>
	/// An audio item: its id, its clip, the channel it plays on and the bus it belongs to.
	/// </summary>
	[Serializable]
	public class AudioItem
	{
		public string id;
		public AudioClip clip;
		public string channel;
		public string bus;
	}
}
