// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// Random numbers in a range.
	/// </summary>
	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
