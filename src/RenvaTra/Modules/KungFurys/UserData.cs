using UnityEngine;

namespace RenvaTra.Modules.KungFurys
{
	/// <summary>
	/// The user's stored data.
	/// </summary>
	public class UserData
	{
		private const string KEY_AD_FREQUENCY = "adFrequency";

		public int adFrequency;

		public void Load()
		{
			adFrequency = PlayerPrefs.GetInt(KEY_AD_FREQUENCY);
		}

		public void SetAdFrequency(int frequency)
		{
			adFrequency = frequency;
			PlayerPrefs.SetInt(KEY_AD_FREQUENCY, frequency);
			PlayerPrefs.Save();
		}
	}
}
