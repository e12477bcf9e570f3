using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using Core;
using RenvaTra.AnimatorStateMachines;
using RenvaTra.Modules.Arcades;
using RenvaTra.Modules.AudioManagers;
using RenvaTra.Modules.KungFurys;

namespace Example
{
	/// <summary>
	/// The host's part: builds the game's scene, sets its fields and plays it at 30 frames a second.
	/// </summary>
	public class Program
	{
		private static HashSet<GameObject> started = new HashSet<GameObject>();

		public static void Main(string[] args)
		{
			int frames = 150;
			RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
			foreach (string arg in args)
			{
				int number;
				if (int.TryParse(arg, out number))
					frames = number;
				else
					platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), arg);
			}

			Build(platform);
			Console.WriteLine("Stopped after " + Play(frames) + " frames" + (Application.quitRequested ? ": quit asked." : "."));
		}

		public static void Build(RuntimePlatform platform)
		{
			GameObject.all.Clear();
			started.Clear();
			Application.platform = platform;
			Application.quitRequested = false;

			GameObject main = new GameObject("Main");
			Main core = main.AddComponent<Main>();
			main.AddComponent<EventSystem>();
			main.AddComponent<TouchInputModule>();
			main.AddComponent<StandaloneInputModule>();
			SettingsFetcher fetcher = main.AddComponent<SettingsFetcher>();
			fetcher.timeoutDuration = 3f;
			Set(core, "settingsFetcher", fetcher);
			HelloUnityAds ads = main.AddComponent<HelloUnityAds>();
			Set(ads, "gameIDAndroid", "android-game-id");
			Set(ads, "gameIDIos", "ios-game-id");
			main.AddComponent<HelloUnityAnalytics>();
			Child("Splash Screen", main).SetActive(false);

			Set(new GameObject("AudioManager").AddComponent<AudioManager>(), "items", new List<AudioItem> {
				new AudioItem { id = "hudBlopp", clip = new AudioClip(), channel = "hudSFX", bus = "hud" },
				new AudioItem { id = "sfxCoin", clip = new AudioClip(), channel = "sfx", bus = "sfx" } });

			GameObject arcadeObject = new GameObject("Arcade");
			Arcade arcade = arcadeObject.AddComponent<Arcade>();
			Set(arcade, "arcadeCamera", arcadeObject.AddComponent<Camera>());
			Set(arcade, "panelCollider", arcadeObject.AddComponent<Collider>());
			Set(arcade, "crtRenderer", arcadeObject.AddComponent<Renderer>());
			Set(arcade, "stateMachine", Machine(arcadeObject));

			GameObject kungFuryObject = new GameObject("KungFury");
			KungFury kungFury = kungFuryObject.AddComponent<KungFury>();
			GameObject sceneObject = Child("Scene", kungFuryObject);
			kungFury.scene = sceneObject.AddComponent<KungFuryScene>();
			kungFury.scene.renderOutput = new RenderTexture();
			kungFury.scene.player = Child("Player", sceneObject).AddComponent<Player>();
			AnimatorStateMachine sceneMachine = Machine(sceneObject);
			Set(kungFury.scene, "stateMachine", sceneMachine);
			KuFuQuitter quitter = kungFuryObject.AddComponent<KuFuQuitter>();
			Set(quitter, "hudASM", Machine(Child("HUD", kungFuryObject)));
			Set(quitter, "kufuASM", sceneMachine);
			kungFuryObject.AddComponent<AudioTrigger>();
		}

		public static int Play(int frames)
		{
			int played = 0;
			for (; played < frames && !Application.quitRequested; ++played)
				Frame();
			return played;
		}

		public static void Frame()
		{
			Time.deltaTime = 1f / 30f;
			List<GameObject> fresh = Active().FindAll(delegate(GameObject g) { return started.Add(g); });
			Send(fresh, "Awake");
			Send(fresh, "Start");
			foreach (string message in new string[] { "Update", "LateUpdate", "FixedUpdate" })
				Send(Active(), message);

			Input.keysUp.Clear();
			Input.buttonsDown.Clear();
			Input.anyKeyDown = false;
			Thread.Sleep(33);
			Time.time += Time.deltaTime;
		}

		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}

		private static GameObject Child(string name, GameObject parent)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}

		private static AnimatorStateMachine Machine(GameObject holder)
		{
			holder.AddComponent<Animator>();
			return holder.AddComponent<AnimatorStateMachine>();
		}

		private static List<GameObject> Active()
		{
			return GameObject.all.FindAll(delegate(GameObject g) { return g.activeSelf; });
		}

		private static void Send(List<GameObject> objects, string message)
		{
			foreach (GameObject g in objects)
				g.SendMessage(message);
		}
	}
}
