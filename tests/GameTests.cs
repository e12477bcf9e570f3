/*
 * Feature tests that drive the game scripts through the Program host: Build assembles a scene for
 * a platform, Frame runs one frame, Play runs several, and Set fills private fields by name.
 * Results are read mostly from the last trigger set on a named object's Animator and from the
 * state of named AudioSource channels. Engine state is static and shared, so the constructor
 * resets it before each test and the assembly attribute keeps tests from running in parallel. Most
 * tests call Build before the first Frame, and some reach private fields by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Core;
using Core.States;
using Example;
using RenvaTra.Applications;
using RenvaTra.Modules.AudioManagers;
using RenvaTra.Modules.KungFurys;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Cloud.Analytics;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// One test a feature, through the scripts as the example host joins them, then the rules.
	/// </summary>
	public class GameTests
	{
		/// <summary>
		/// Reaches non-public instance and static fields; without a Public flag, public fields are
		/// not found with these flags.
		/// </summary>
		private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

		public GameTests()
		{
			GameObject.all.Clear();
			Application.isEditor = false;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Advertisement.isInitialized = false;
			Screen.width = 1920;
			// Every WWW request builds a new HttpClient, so this default proxy applies to each
			// fetch; it points at a local port that no test listens on.
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
			// firstLoad is static on GameState, so without this the first boot of one test would
			// change how the next test enters GameState.
			typeof(GameState).GetField("firstLoad", ANY).SetValue(null, true);
		}

		/// <summary>
		/// Gives null for an unknown name, so the helpers below then throw NullReferenceException
		/// instead of failing an assertion.
		/// </summary>
		private static GameObject Find(string name)
		{
			return GameObject.all.Find(g => g.name == name);
		}

		/// <summary>
		/// Null until the object's Animator has received a trigger; Boot waits on that.
		/// </summary>
		private static string Last(string name)
		{
			return Find(name).GetComponent<Animator>().triggers.LastOrDefault();
		}

		private static AudioSource Channel(string name)
		{
			return Find(name).GetComponent<AudioSource>();
		}

		private static void Press(string button)
		{
			Input.buttonsDown.Add(button);
			Program.Frame();
		}

		/// <summary>
		/// The first frame must show the splash; then up to 150 frames run until the Scene animator
		/// gets its first trigger, and the splash must be hidden by then. The timeout caps how long
		/// the settings fetch waits.
		/// </summary>
		private static KungFury Boot(RuntimePlatform platform, float timeout)
		{
			Program.Build(platform);
			Object.FindObjectOfType<SettingsFetcher>().timeoutDuration = timeout;
			Program.Frame();
			Assert.True(Find("Splash Screen").activeSelf);
			for (int frame = 0; frame < 150 && Last("Scene") == null; ++frame)
				Program.Frame();
			Assert.False(Find("Splash Screen").activeSelf);
			return Object.FindObjectOfType<KungFury>();
		}

		[Fact]
		public void BootOnDesktopFeedsTheCrtTurnsTheQuitPromptOnAndStartsTheGame()
		{
			KungFury kungFury = Boot(RuntimePlatform.LinuxPlayer, 1f);
			// Same reference, not equal values: the arcade material draws the scene's own render
			// output.
			Assert.Same(kungFury.scene.renderOutput, Find("Arcade").GetComponent<Renderer>().material.mainTexture);
			Assert.Equal("#intro", Last("Arcade"));
			Assert.Equal("#boot", Last("Scene"));
			Assert.True(KuFuQuitter.listenToBackButton && KuFuQuitter.listenToFocusChange);
			kungFury.GetComponent<AudioTrigger>().PlayAudio("sfxCoin");
			Assert.True(Channel("sfx").isPlaying);
		}

		[Fact]
		public void BootOnAndroidStoresTheFetchedAdFrequencyAndKeepsItOnTimeout()
		{
			// The local listener stands in for the proxy; port 0 lets the system pick a free port,
			// which is read back for the proxy address.
			TcpListener server = new TcpListener(IPAddress.Loopback, 0);
			server.Start();
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
			Task.Run(() =>
			{
				using (TcpClient client = server.AcceptTcpClient())
				{
					// Reads 16 bytes of the request before answering, so the reply comes after the
					// client has started sending; only one connection is ever accepted.
					client.GetStream().ReadExactly(new byte[16], 0, 16);
					// Content-Length 23 matches the body {"ads":{"frequency":7}} character for
					// character.
					byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 23\r\n\r\n{\"ads\":{\"frequency\":7}}");
					client.GetStream().Write(reply, 0, reply.Length);
				}
			});
			Assert.Equal(7, Boot(RuntimePlatform.Android, 5f).userData.adFrequency);

			// With the listener stopped the second boot times out after 0.2 s, yet the frequency
			// stays 7 because the value stored by the first boot is still in the in-memory
			// PlayerPrefs.
			server.Stop();
			Assert.Equal(7, Boot(RuntimePlatform.Android, 0.2f).userData.adFrequency);
			Assert.True(Object.FindObjectOfType<SettingsFetcher>().hasTimedOut);
		}

		[Fact]
		public void GameStateEnteredAgainStartsTheDemoFromTheArcadeAndHitsTheCrtUntilLeft()
		{
			Player player = Boot(RuntimePlatform.LinuxPlayer, 1f).scene.player;
			// Main keeps its state machine in a private field, read here so the test can switch
			// states on the running game.
			ApplicationStateMachine machine = (ApplicationStateMachine)typeof(Main).GetField("statemachine", ANY).GetValue(Object.FindObjectOfType<Main>());
			// Entering GameState after the boot has already run: Arcade shows #game at once, while
			// Scene keeps #boot for one more frame before #demo.
			machine.ChangeState(new GameState());
			Program.Frame();
			Assert.Equal("#game", Last("Arcade"));
			Assert.Equal("#boot", Last("Scene"));
			Program.Frame();
			Assert.Equal("#demo", Last("Scene"));

			// An Enemy touching the player sets #hitCRT only while GameState is current; after one
			// ArcadeState frame the same contact leaves #demo as the last Scene trigger.
			GameObject enemy = new GameObject("Enemy");
			enemy.AddComponent<Enemy>();
			player.SendMessage("OnTriggerEnter", enemy.AddComponent<Collider>());
			Assert.Equal("#hitCRT", Last("Scene"));
			machine.ChangeState(new ArcadeState());
			Program.Frame();
			player.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
			Assert.Equal("#demo", Last("Scene"));
		}

		[Fact]
		public void ArcadeStateShowsTheMenuOverTheDemo()
		{
			Program.Build(RuntimePlatform.LinuxPlayer);
			// A fresh machine rather than Main's; one Update is enough for ArcadeState to set both
			// triggers.
			ApplicationStateMachine machine = new ApplicationStateMachine();
			machine.ChangeState(new ArcadeState());
			machine.Update();
			Assert.Equal("#menu", Last("Arcade"));
			Assert.Equal("#demo", Last("Scene"));
		}

		[Fact]
		public void SettingsFetcherTimesOutWithoutNetworkAndRemovesItselfOnDesktop()
		{
			Program.Build(RuntimePlatform.Android);
			// With no reachability a single frame marks the fetch as timed out.
			Application.internetReachability = NetworkReachability.NotReachable;
			Program.Frame();
			Assert.True(Object.FindObjectOfType<SettingsFetcher>().hasTimedOut);

			Program.Build(RuntimePlatform.LinuxPlayer);
			SettingsFetcher fetcher = Object.FindObjectOfType<SettingsFetcher>();
			Program.Frame();
			// The reference was taken before the frame, so only Object's == can report the
			// destroyed component as null; Assert.Null would check the bare reference.
			Assert.True(fetcher == null);
		}

		[Fact]
		public void QuitPromptAsksResumesAndQuitsOnlyAfterTheQuitAnimation()
		{
			// Playing a sound first lets the pause check that the sfx channel stops and mutes
			// while the prompt's hudSFX sound plays.
			Boot(RuntimePlatform.LinuxPlayer, 1f).GetComponent<AudioTrigger>().PlayAudio("sfxCoin");
			Press("Cancel");
			Assert.Equal("#pausein", Last("HUD"));
			Assert.Equal("#onPause", Last("Scene"));
			Assert.True(Channel("hudSFX").isPlaying && !Channel("sfx").isPlaying && Channel("sfx").mute);

			Input.anyKeyDown = true;
			// Two frames: any key closes the prompt, and the resume shows on HUD and Scene and
			// unmutes sfx.
			Program.Play(2);
			Assert.Equal("#pauseout", Last("HUD"));
			Assert.Equal("#onResume", Last("Scene"));
			Assert.True(Channel("sfx").isPlaying && !Channel("sfx").mute);

			// Losing focus opens the prompt like Cancel does.
			Find("KungFury").SendMessage("OnApplicationFocus", false);
			Assert.Equal("#pausein", Last("HUD"));
			// In the editor, confirming with Cancel never requests a quit, even after one more
			// frame.
			Application.isEditor = true;
			Press("Cancel");
			Program.Frame();
			Assert.False(Application.quitRequested);

			Application.isEditor = false;
			Press("Cancel");
			// Outside the editor the quit animation starts first; the quit request comes only on
			// the next frame.
			Assert.Equal("#onQuit", Last("Scene"));
			Assert.False(Application.quitRequested);
			Program.Frame();
			Assert.True(Application.quitRequested);
		}

		/// <summary>
		/// Places a UI element at local x with the given width; pivot 0 puts x at its left edge,
		/// 0.5 at its centre, 1 at its right edge.
		/// </summary>
		private static RectTransform Element(string name, Transform parent, float x, float width, float pivot)
		{
			RectTransform element = new GameObject(name).AddComponent<RectTransform>();
			element.parent = parent;
			element.localPosition = new Vector3(x, 0f, 0f);
			element.rect = new Rect { width = width };
			element.pivot = new Vector2(pivot, 0.5f);
			return element;
		}

		/// <summary>
		/// Builds a row of 100-wide elements at local x -100, 0, 100, ... that follows the camera
		/// at half its x and rearranges them as the camera moves.
		/// </summary>
		private static void Parallax(Transform cameraTransform, int elements)
		{
			GameObject rowObject = new GameObject("Row");
			for (int t = 0; t < elements; ++t)
				Element("E" + t, rowObject.transform, 100f * t - 100f, 100f, 0.5f);
			HelloMimicPosition mimic = rowObject.AddComponent<HelloMimicPosition>();
			Program.Set(mimic, "source", cameraTransform);
			Program.Set(mimic, "positionFactor", new Vector3(0.5f, 0f, 0f));
			KuFuParallax parallax = rowObject.AddComponent<KuFuParallax>();
			Program.Set(parallax, "minPadding", 100f);
			Program.Set(parallax, "row", rowObject.AddComponent<HelloUIElementRow>());
			Program.Set(parallax, "mimic", mimic);
			Program.Set(parallax, "cameraTransform", cameraTransform);
		}

		[Fact]
		public void ParallaxMovesTheFarElementToTheNearEndBothWays()
		{
			Transform cameraTransform = new GameObject("Camera").transform;
			// A row with no elements must also get through the frame without failing.
			Parallax(cameraTransform, 0);
			Parallax(cameraTransform, 3);
			cameraTransform.localPosition = new Vector3(120f, 0f, 0f);
			Program.Frame();
			Transform far = Find("E0").transform;
			// Camera at 120 puts the row at 0.5 × 120 = 60, so its elements sit at world -40, 60
			// and 160; E0 at -40 is farthest behind and moves to local 200, just past the element
			// at 100.
			Assert.Equal(60f, far.parent.position.x);
			Assert.Equal(200f, far.localPosition.x);
			cameraTransform.localPosition = new Vector3(-120f, 0f, 0f);
			Program.Frame();
			// Camera at -120 puts the row at -60; local 0, 100, 200 are world -60, 40, 140, so E0
			// at 200 is now farthest and moves back to -100.
			Assert.Equal(-100f, far.localPosition.x);
		}

		[Fact]
		public void AspectRatioPositionFollowsTheScreen()
		{
			int[] widths = { 1440, 1920, 1728 };
			// Height stays 1080: 1440 is 4:3 and gives 0, 1920 is 16:9 and gives the full 10, and
			// 1728 (1.6) lies 0.6 of the way from 4:3 to 16:9, giving 6.
			float[] expected = { 0f, 10f, 6f };
			for (int t = 0; t < widths.Length; ++t)
			{
				Screen.width = widths[t];
				HelloAspectRatioPosition position = new GameObject("Logo").AddComponent<HelloAspectRatioPosition>();
				Program.Set(position, "position16_9", new Vector3(10f, 0f, 0f));
				position.SendMessage("Awake");
				Assert.Equal(expected[t], position.transform.localPosition.x, 3);
			}
		}

		[Fact]
		public void AudioTriggerPlaysPlaysUniqueAndFadesAChannelOutThroughTheAudioManager()
		{
			Program.Build(RuntimePlatform.LinuxPlayer);
			AudioTrigger trigger = Object.FindObjectOfType<AudioTrigger>();
			// Before UpdateWith supplies the audio manager, playing throws.
			Assert.Throws<NullReferenceException>(() => trigger.PlayAudio("sfxCoin"));
			trigger.UpdateWith(Object.FindObjectOfType<AudioManager>());
			trigger.PlayAudio("sfxCoin");
			trigger.StopChannel("sfx");
			Program.Frame();
			trigger.PlayUniqueAudio("sfxCoin");
			// One frame into the fade, a unique play leaves the volume partway, between 0.1 and
			// 0.9.
			Assert.InRange(Channel("sfx").volume, 0.1f, 0.9f);
			// Six frames finish the fade and stop the channel; a later unique play starts it
			// again.
			Program.Play(6);
			Assert.False(Channel("sfx").isPlaying);
			trigger.PlayUniqueAudio("sfxCoin");
			Assert.True(Channel("sfx").isPlaying);
			// Muting the hud bus mutes the hudSFX channel the hud sound plays on.
			Object.FindObjectOfType<AudioManager>().SetBusMute("hud", true);
			trigger.PlayAudio("hudBlopp");
			Assert.True(Channel("hudSFX").mute);
		}

		[Fact]
		public void CarDrivesAndSpawnsGruntsThatRunUntilTheyMeetIt()
		{
			CarController car = new GameObject("Car").AddComponent<CarController>();
			car.carSpeed = 3f;
			car.grunt = new GameObject("Grunt").AddComponent<LyricsMeatEnemy>();
			car.grunt.gameObject.AddComponent<Animator>();
			car.grunt.gameObject.SetActive(false);
			Input.keys = new HashSet<KeyCode> { KeyCode.Alpha9 };
			// Alpha9 alone drives the car left, keeping scale x at 1.
			Program.Frame();
			Assert.True(car.transform.position.x < 0f && car.transform.localScale.x == 1f);
			// These keys turn the car (scale x -1), drive it right and spawn a grunt clone;
			// clearing the keys afterwards stops further input.
			Input.keys = new HashSet<KeyCode> { KeyCode.Alpha0, KeyCode.U };
			Program.Frame();
			Input.keys.Clear();
			Assert.True(car.transform.position.x > -0.01f && car.transform.localScale.x == -1f);

			LyricsMeatEnemy grunt = Find("Grunt(Clone)").GetComponent<LyricsMeatEnemy>();
			float x = grunt.transform.position.x;
			// The spawn range is -29 to -10 with a small float margin.
			Assert.InRange(x, -29.01f, -9.99f);
			Assert.InRange(grunt.speed, 1f, 4f);
			Program.Frame();
			Assert.True(grunt.transform.position.x > x);
			// Touching the car plays #diesplat, and from then on the grunt stays where it was.
			grunt.SendMessage("OnTriggerEnter", car.gameObject.AddComponent<Collider>());
			Assert.Equal("#diesplat", Last("Grunt(Clone)"));
			x = grunt.transform.position.x;
			Program.Frame();
			Assert.Equal(x, grunt.transform.position.x);
		}

		[Fact]
		public void HoffControllerSetsTheTriggersOfTheKeysHeld()
		{
			HoffController hoff = new GameObject("Hoff").AddComponent<HoffController>();
			hoff.HoffAnimator = hoff.gameObject.AddComponent<Animator>();
			hoff.LightsAnimator = new GameObject("Lights").AddComponent<Animator>();
			// One frame per key set; with Alpha1 and Alpha2 held together only Idle is recorded
			// for that frame, while L and O switch the lights.
			foreach (KeyCode[] keys in new[] { new[] { KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.L }, new[] { KeyCode.Alpha2, KeyCode.O }, new[] { KeyCode.Alpha3 } })
			{
				Input.keys = new HashSet<KeyCode>(keys);
				hoff.SendMessage("Update");
			}
			Assert.Equal(new[] { "Idle", "SingPose01", "SingPose02" }, hoff.HoffAnimator.triggers);
			Assert.Equal(new[] { "LightsOn", "LightsOff" }, hoff.LightsAnimator.triggers);
		}

		[Fact]
		public void AdsStartWithThePlatformsGameIdAndRemoveThemselvesOnDesktop()
		{
			Program.Build(RuntimePlatform.IPhonePlayer);
			Program.Frame();
			Assert.Equal("ios-game-id", Advertisement.gameId);
			// Resetting initialization lets the Android build start ads again with its own id.
			Advertisement.isInitialized = false;
			Program.Build(RuntimePlatform.Android);
			Program.Frame();
			Assert.Equal("android-game-id", Advertisement.gameId);

			Program.Build(RuntimePlatform.LinuxPlayer);
			Program.Frame();
			Assert.Null(Object.FindObjectOfType<HelloUnityAds>());
		}

		[Fact]
		public void AnalyticsReportsPurchasesOnMobileOnly()
		{
			// Cleared first so the desktop check does not see a value set by an earlier test.
			UnityAnalytics.projectId = null;
			Program.Build(RuntimePlatform.LinuxPlayer);
			Program.Frame();
			Assert.Null(UnityAnalytics.projectId);

			Program.Build(RuntimePlatform.Android);
			Program.Frame();
			PurchasableItem item = new PurchasableItem { LocalId = "coins", priceInLocalCurrency = 0.99m, isoCurrencySymbol = "EUR", receipt = "{\"json\":\"order\",\"signature\":\"sig\"}" };
			Unibiller.CompletePurchase(new PurchaseEvent { PurchasedItem = item });
			// The recorded transaction joins the item id, price and currency with the json and
			// signature fields of the receipt.
			Assert.Equal("coins 0.99 EUR order sig", UnityAnalytics.lastTransaction);
		}

		[Fact]
		public void ScreenshotsAreNumberedAndTaggedByAspect()
		{
			int[] widths = { 1920, 1440, 2160 };
			// With height 1080, 1920 is 16:9, 1440 is 4:3, and 2160 is 2:1, which gets BAD.
			string[] tags = { "Widescreen", "FourThirds", "BAD" };
			List<string> names = new List<string>();
			for (int t = 0; t < tags.Length; ++t)
			{
				Screen.width = widths[t];
				SuperSizeScreenshot screenshot = new GameObject("Camera").AddComponent<SuperSizeScreenshot>();
				Program.Frame();
				// Each camera's private seed goes into its file names; {0} takes the shot index.
				names.Add("SuperSize/Screenshot_" + typeof(SuperSizeScreenshot).GetField("seed", ANY).GetValue(screenshot) + "_{0}_" + tags[t] + ".png");
			}
			// Each X release takes one shot from every camera, so two releases must write indices
			// 0 and 1 for all three.
			Input.keysUp.Add(KeyCode.X);
			Program.Frame();
			Input.keysUp.Add(KeyCode.X);
			Program.Frame();
			foreach (string name in names)
				Assert.True(File.Exists(string.Format(name, 0)) && File.Exists(string.Format(name, 1)));
		}

		/// <summary>
		/// Logs each step it is taken through.
		/// </summary>
		private class RecordedState : ApplicationState
		{
			public List<string> steps = new List<string>();

			public override IEnumerable PreloadRoutine()
			{
				// Yields a nested routine, so the machine must run it to its end before
				// "preloaded" is reached.
				yield return Nested();
				steps.Add("preloaded");
			}

			private IEnumerable Nested()
			{
				yield return null;
				steps.Add("nested");
			}

			public override void Begin()
			{
				steps.Add("begin");
			}

			public override void Update()
			{
				steps.Add("update");
			}
		}

		[Fact]
		public void StateMachineRunsNestedRoutinesToTheirEndAndUpdatesOnlyAfterBegin()
		{
			ApplicationStateMachine machine = new ApplicationStateMachine();
			RecordedState state = new RecordedState();
			machine.ChangeState(state);
			for (int t = 0; t < 3; ++t)
				machine.Update();
			// Three Update calls give a single "update", so the earlier calls go to the preload
			// and Begin, and Update never runs before Begin.
			Assert.Equal(new[] { "nested", "preloaded", "begin", "update" }, state.steps);
		}

		[Fact]
		public void ValidationLogsAMissingElementWithoutThrowing()
		{
			// Console output is captured so the logged error can be checked; the original writer
			// is put back before asserting.
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(log);
			// Main on an object with no children logs each missing reference with the object's
			// name instead of throwing.
			new GameObject("Lonely").AddComponent<Main>().SendMessage("Awake");
			Console.SetOut(console);
			Assert.Contains("Error: Lonely: missing Transform Splash Screen", log.ToString());
		}

		[Fact]
		public void RowPushesFlushAgainstEachEndAndPopsNullWhenEmpty()
		{
			HelloUIElementRow row = new GameObject("Row").AddComponent<HelloUIElementRow>();
			row.SendMessage("Awake");
			// An empty row gives null from both ends.
			Assert.Null(row.PopLeft());
			Assert.Null(row.PopRight());
			row.PushRight(Element("A", null, 0f, 100f, 0.5f));
			row.PushRight(Element("B", null, 0f, 50f, 0f));
			row.PushLeft(Element("C", null, 0f, 50f, 1f));
			// A (100 wide, centred at 0) spans -50 to 50; B pushed right with pivot 0 spans 50 to
			// 100; C pushed left with pivot 1 spans -100 to -50.
			Assert.Equal(-100f, row.ExtremeLeft);
			Assert.Equal(100f, row.ExtremeRight);
		}
	}
}
