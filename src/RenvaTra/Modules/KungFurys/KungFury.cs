using System.Collections;
using UnityEngine;
using RenvaTra.InCommon;

namespace RenvaTra.Modules.KungFurys
{
	/// <summary>
	/// The game module: its scene and the user's data; preloading hands it the arcade's camera,
	/// panel and audio.
	/// </summary>
	public class KungFury : MonoBehaviour
	{
		public KungFuryScene scene;
		public UserData userData;

		private Camera arcadeCamera;
		private Collider panelCollider;

		public IEnumerable Preload(Camera arcadeCamera, Collider panelCollider, IAudioProvider audio)
		{
			this.arcadeCamera = arcadeCamera;
			this.panelCollider = panelCollider;

			IPreloadable<IAudioProvider>[] preloadables = GetComponentsInChildren<IPreloadable<IAudioProvider>>(true);
			for (int t = 0; t < preloadables.Length; ++t)
				yield return preloadables[t].Preload(audio);

			KuFuQuitter[] quitters = GetComponentsInChildren<KuFuQuitter>(true);
			for (int t = 0; t < quitters.Length; ++t)
				quitters[t].audioProvider = audio;
		}
	}
}
