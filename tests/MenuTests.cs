/*
 * Checks the menu, level map, loading screens and level-end buttons. Each scene is built from
 * Game's helpers, then Engine's clock, pointer and keys are driven. The asserts read PlayerPrefs,
 * Application.loadedLevelName, BannerView.Showing and InterstitialAd.Shown. Every test begins with
 * Fresh, directly or through Map, so neither static ad fields nor world objects carry over from an
 * earlier test or loop pass. Objects are created inactive and switched on only after their fields
 * are set, so their set-up sees the configured values.
 */
using System;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
	/// <summary>
	/// Builds an active button at the origin whose ButtonControl names the callback to run. With
	/// animated set, a press only starts the Animator, and the callback waits for the
	/// CallBackMethod message, as PlayLoadsTheMapAfterThePressAnimation shows.
	/// </summary>
	static GameObject Button (string callback, bool animated = false)
	{
		return Off ("Button").With<Collider2D> ().With<Animator> ()
			.With<ButtonControl> (b => { b.MethodCallback = callback; b.PlayAnimationWhenPress = animated; }).On ();
	}

	[Fact]
	public void StartAtHome ()
	{
		Fresh ();
		GameObject bg = Sound<SoundInGame> ("Background");
		// Unlike Ads, this leaves LoadRemotePolicy's caseToUse at its component default.
		Off ("LoadAdsApp").With<MyAdsManager> ().With<LoadRemotePolicy> ().With<TestConnect> ().On ();
		GameObject canvas = Off ("Canvas").With<GraphicRaycaster> ().On ();
		GameObject cam = Camera ();
		Engine.Step ();
		Assert.True (bg.Get<SoundInGame> ().audio_backgroud.isPlaying);
		Assert.False (BannerView.Showing);
		Assert.Equal (0.6f, cam.Get<Camera> ().aspect);
		Assert.Equal (GraphicRaycaster.BlockingObjects.All, canvas.Get<GraphicRaycaster> ().blockingObjects);

		// Kept so the assert after the level load can show that the second MyAdsManager reuses
		// this interstitial instead of making a new one.
		InterstitialAd first = MyAdsManager.interstitial;
		Application.LoadLevel ("Play1");
		Engine.Step ();
		// Unity's overloaded == reports a destroyed object as null. So the load destroys the home
		// camera, while the Background sound object survives.
		Assert.True (bg != null);
		Assert.True (cam == null);
		// A second ad manager and a banner-enabled camera, as in a play level. The banner then
		// shows and the background music drops to volume 0.3.
		Off ("LoadAdsApp").With<MyAdsManager> ().On ();
		Camera (true);
		Engine.Step ();
		Assert.Same (first, MyAdsManager.interstitial);
		Assert.True (BannerView.Showing);
		Assert.Equal (0.3f, bg.Get<SoundInGame> ().audio_backgroud.volume);
	}

	[Fact]
	public void PlayLoadsTheMapAfterThePressAnimation ()
	{
		Fresh ();
		Ads ();
		Camera (true);
		GameObject play = Button ("Play", true);
		Engine.Step ();
		Assert.True (BannerView.Showing);
		// A press and release over the animated button only sets its Animator state to 1; no level
		// loads yet.
		Click (0, 0);
		Assert.Equal (1, play.Get<Animator> ().GetInteger ("state"));
		Assert.Equal ("", Application.loadedLevelName);
		// Sends the animation-end message by hand. It loads SelectScreen, stores
		// CurrentLevelChoose 1 and hides the banner.
		play.SendMessage ("CallBackMethod");
		Assert.Equal ("SelectScreen", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentLevelChoose"));
		Assert.False (BannerView.Showing);
	}

	[Fact]
	public void MoreGamesOpensTheStore ()
	{
		Fresh ();
		Button ("MoreGame");
		Click (0, 0);
		Assert.Equal (MyAdsManager.myURL, Engine.LastURL);
	}

	/// <summary>
	/// Each type is added to its own sound object, named after the type, so every one gets a fresh
	/// first AudioSource.
	/// </summary>
	static readonly Type[] SoundClasses = { typeof(SoundInGame), typeof(SoundInGame3a), typeof(Soundeff), typeof(Soundeff2),
		typeof(Soundeff3b), typeof(Soundeff3c), typeof(Soundeff3d), typeof(Soundeff3e), typeof(Soundeff4) };

	[Fact]
	public void SoundButtonMutesEverySound ()
	{
		Fresh ();
		GameObject bg = Sound<SoundInGame> ("Background");
		AudioSource music = bg.Get<SoundInGame> ().audio_backgroud;
		Sprite on = new Sprite (), off = new Sprite ();
		GameObject button = Off ("Sound").With<Collider2D> ().With<SpriteRenderer> ()
			.With<SoundSetting> (s => { s.sprite_music = on; s.sprite_nomusic = off; }).On ();
		Engine.Step ();
		Assert.True (music.isPlaying);
		// The first click turns sound off. IsSound becomes 1, the sprite swaps to sprite_nomusic
		// and the background music stops.
		Click (0, 0);
		Assert.Equal (1, PlayerPrefs.GetInt ("IsSound"));
		Assert.Same (off, button.Get<SpriteRenderer> ().sprite);
		Assert.False (music.isPlaying);

		foreach (Type type in SoundClasses) {
			Component c = Sound (type, type.Name);
			// Soundeff gets playaudioFirstItem as in the play scenes. The three-second run then
			// lets any delayed start happen before the checks.
			if (c is Soundeff e)
				e.playaudioFirstItem = true;
			Engine.Run (3);
			// Only public methods starting with Play that the type itself declares are called, so
			// inherited ones are skipped. They are invoked with no arguments, so each must take
			// none.
			foreach (MethodInfo m in type.GetMethods ().Where (m => m.Name.StartsWith ("Play") && m.DeclaringType == type))
				m.Invoke (c, null);
			Engine.Step ();
			Assert.False (c.audio.isPlaying, type.Name);
			foreach (FieldInfo f in type.GetFields ().Where (f => f.FieldType == typeof(AudioSource)))
				Assert.False (((AudioSource)f.GetValue (c)).isPlaying, type.Name + "." + f.Name);
		}

		// A second click turns sound back on: IsSound returns to 0 and the music resumes.
		Click (0, 0);
		Assert.Equal (0, PlayerPrefs.GetInt ("IsSound"));
		Assert.Same (on, button.Get<SpriteRenderer> ().sprite);
		Assert.True (music.isPlaying);
	}

	static void Escape ()
	{
		// Holds Escape down for a single frame.
		Engine.Key (KeyCode.Escape);
		Engine.Step ();
	}

	[Fact]
	public void BackKeyClosesPopupsThenTogglesTheQuitDialog ()
	{
		Fresh ();
		Ads ();
		GameObject dialog = Off ("DialogQuit");
		// The back key is expected to close these popups one per press, in this array's order,
		// without opening the quit dialog.
		GameObject[] popups = { Off ("TermOfUse2").With<TermOfUse> ().On (), Off ("TermOfUse1").With<TermOfUse> ().On (), Off ("xmlTems").On () };
		GameObject cam = Camera ();
		cam.Get<FullScreen> ().DialogQuit = dialog;
		Button ("MoreGame");
		Engine.Step ();
		foreach (GameObject popup in popups) {
			Escape ();
			Assert.False (popup.activeSelf);
			Assert.False (dialog.activeSelf);
		}
		// With no popup left, Escape opens the quit dialog and pauses both Time.timeScale and
		// AudioListener.
		Escape ();
		Assert.True (dialog.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		// While the dialog is open, a click on the MoreGame button opens nothing, so LastURL stays
		// null.
		Click (0, 0);
		Assert.Null (Engine.LastURL);
		Escape ();
		Assert.False (dialog.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void PrivacyButtonFollowsPolicyAndConnection ()
	{
		Fresh ();
		// No MyAdsManager here. The privacy button depends only on BtPrivacyShow and on network
		// reachability.
		Off ("LoadAdsApp").With<TestConnect> ().With<LoadRemotePolicy> (p => {
			p.BtPrivacyShow = LoadRemotePolicy.ParentsControl.On;
			p.PolicyShow = LoadRemotePolicy.ParentsControl.Off;
		}).On ();
		GameObject privacy = Off ("BtPrivacy"), policy = Off ("PopUpPolicy").On (), popup = Off ("PopUpPolicy2");
		GameObject remote = Off ("Remote").With<RemoteControlPolicy> (r => {
			r.BtPrivacy = privacy;
			r.PopUpPolicy_destroy = policy;
			r.PopUpPolicy2_dontDestroy = popup;
		}).On ();
		// RemoteControlPolicy has already shown the button and hidden PopUpPolicy on activation,
		// before any step.
		Assert.True (privacy.activeSelf);
		Assert.False (policy.activeSelf);
		// After 0.1 s with the engine's starting reachability, the button hides. It reappears once
		// a local network is reported.
		Engine.Run (0.1f);
		Assert.False (privacy.activeSelf);
		Engine.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.Run (0.1f);
		Assert.True (privacy.activeSelf);
		remote.SendMessage ("ShowPopup");
		Assert.True (popup.activeSelf);
	}

	/// <summary>
	/// A level button at (x, 0) whose collider starts disabled, so only the button's own set-up can
	/// make it clickable.
	/// </summary>
	static GameObject LevelButton<T> (float x, Action<T> set) where T : Component
	{
		GameObject b = Off ("Level", x).With<SpriteRenderer> ().With<Collider2D> (c => c.enabled = false).With<T> (set);
		return b.On ();
	}

	/// <summary>
	/// Assigned as imgBGActive and compared by reference to see which button was marked active.
	/// </summary>
	static readonly Sprite active = new Sprite ();

	/// <summary>The level map with Play chosen and level 3 unlocked: the vehicle and levels 1-3 at x 3, 6, 9.</summary>
	static GameObject Map (GameObject[] levels)
	{
		Fresh ();
		Sound<SoundInGame> ("Background");
		// Play is chosen and level 3 unlocked, so buttons 1 and 3 respond while 2 keeps its
		// collider off.
		PlayerPrefs.SetInt ("CurrentLevelChoose", 1);
		PlayerPrefs.SetInt ("UnlockLevel3", 1);
		CheckPress press = Off ("CheckPress").With<CheckPress> ().On ().Get<CheckPress> ();
		// The vehicle starts at (0, -5), and posLevel1 and posLevel3 are where it must stop.
		GameObject xe = Off ("Xe", 0, -5).With<XePosition> (x => {
			x.posLevel1 = new Vector3 (-4, -3, 0);
			x.posLevel3 = new Vector3 (1, 3, 0);
		}).On ();
		for (int n = 1; n <= 3; n++) {
			// A per-iteration copy, so each lambda captures its own level number rather than the
			// shared loop variable.
			int level = n;
			// Buttons sit at x 3, 6 and 9 for levels 1 to 3; index 0 of levels stays unused.
			levels[n] = LevelButton<ActiveButton> (n * 3, b => { b.level = level; b.press = press; b.Xe = xe; b.imgBGActive = active; });
		}
		Engine.Step ();
		return xe;
	}

	[Fact]
	public void LevelMapMovesTheVehicleThenLoadsTheLevel ()
	{
		GameObject[] levels = new GameObject[4];
		GameObject xe = Map (levels);
		Assert.True (levels[1].Get<Collider2D> ().enabled);
		Assert.Same (active, levels[1].Get<SpriteRenderer> ().sprite);
		Assert.False (levels[2].Get<Collider2D> ().enabled);
		// Hovering over level 1 without pressing scales it to 1.15.
		Engine.Pointer (new Vector3 (3, 0, 0), false);
		Engine.Step ();
		Assert.Equal (1.15f, levels[1].transform.localScale.x);
		Click (3, 0);
		// A second level click while the vehicle moves is ignored.
		Click (9, 0);
		// The vehicle reaches posLevel1 after about 0.94 s. One step later Loading opens with
		// Scene 1.
		Engine.Run (0.94f);
		Assert.Equal ("", Application.loadedLevelName);
		Assert.Equal (new Vector3 (-4, -3, 0), xe.transform.position);
		Engine.Step ();
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("Scene"));

		// A fresh map. Level 3's trip takes about 1.48 s before SelectScreen3 loads with Scene 3.
		xe = Map (levels);
		Click (9, 0);
		Engine.Run (1.48f);
		Assert.Equal (new Vector3 (1, 3, 0), xe.transform.position);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Step ();
		Assert.Equal ("SelectScreen3", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("Scene"));
	}

	[Fact]
	public void Level3StageLoadsOnce ()
	{
		Fresh ();
		Sound<SoundInGame> ("Background");
		// Only stage 33 is unlocked, so clicking stage 34's button at x 3 loads nothing.
		PlayerPrefs.SetInt ("UnlockLevel33", 1);
		CheckPress press = Off ("CheckPress").With<CheckPress> ().On ().Get<CheckPress> ();
		LevelButton<ActiveButtonLevel3> (0, b => { b.levelUnlock = 33; b.Control = press; });
		LevelButton<ActiveButtonLevel3> (3, b => { b.levelUnlock = 34; b.Control = press; });
		Click (3, 0);
		Assert.Equal ("", Application.loadedLevelName);
		int loads = 0;
		// Runs on every level load. The first load rebuilds a stage 33 button at the origin, and
		// every load is counted.
		Engine.LevelLoader = level => {
			if (++loads == 1)
				LevelButton<ActiveButtonLevel3> (0, b => { b.levelUnlock = 33; b.Control = press; });
		};
		Click (0, 0);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal (33, PlayerPrefs.GetInt ("Scene"));
		// Clicking the rebuilt button must not load again, so loads stays at 1.
		Click (0, 0);
		Assert.Equal (1, loads);
	}

	/// <summary>The loading screen for that Scene; returns its Canvas.</summary>
	static GameObject LoadingScreen (int caseToUse, int scene, bool adReady = true)
	{
		// Scene picks the level the loading screen opens.
		PlayerPrefs.SetInt ("Scene", scene);
		Ads (caseToUse);
		// Replaces the interstitial Ads just made with a new one. The first case of
		// LoadingScreenCases shows that such an ad is not shown.
		if (!adReady)
			MyAdsManager.interstitial = new InterstitialAd ("loading");
		Off ("LoadingFront").With<Animator> ().On ();
		GameObject canvas = Off ("Canvas").On ();
		Off ("Loading").With<LoadingScript> ().On ();
		return canvas;
	}

	/// <summary>
	/// The level must still be unloaded after before seconds and loaded by after seconds,
	/// bracketing the load time.
	/// </summary>
	static void AssertLoadsBetween (float before, float after, string level)
	{
		Engine.Run (before);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Run (after - before);
		Assert.Equal (level, Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenCases ()
	{
		Fresh ();
		// caseToUse 2 with the ad not ready: Play2 loads after about 5 s and no interstitial
		// shows.
		LoadingScreen (2, 2, false);
		AssertLoadsBetween (4.9f, 5.1f, "Play2");
		Assert.Equal (0, InterstitialAd.Shown);

		Fresh ();
		// caseToUse 2 with the ad ready: one interstitial shows and Play3a loads after about 2 s.
		LoadingScreen (2, 31);
		AssertLoadsBetween (1.9f, 2.1f, "Play3a");
		Assert.Equal (1, InterstitialAd.Shown);

		Fresh ();
		// caseToUse 1 hides the canvas on the first step while the interstitial shows, and
		// restores it within 0.5 s. Play1 then loads about 5 s later.
		GameObject canvas = LoadingScreen (1, 1);
		Engine.Step ();
		Assert.False (canvas.activeSelf);
		Assert.Equal (1, InterstitialAd.Shown);
		Engine.Run (0.5f);
		Assert.True (canvas.activeSelf);
		AssertLoadsBetween (4.9f, 5.1f, "Play1");

		Fresh ();
		// caseToUse 3 shows the interstitial and loads the level on the very first step.
		canvas = LoadingScreen (3, 35);
		Engine.Step ();
		Assert.Equal ("Play3e", Application.loadedLevelName);
		Assert.Equal (1, InterstitialAd.Shown);
	}

	[Fact]
	public void LoadingScreensLoadTheLevelThatSceneNames ()
	{
		var levels = new[] { (0, "SelectScreen"), (1, "Play1"), (2, "Play2"), (4, "Play4"), (5, "Play5"), (6, "Man6"),
			(31, "Play3a"), (32, "Play3b"), (33, "Play3c"), (34, "Play3d"), (35, "Play3e") };
		foreach (var (scene, level) in levels) {
			Fresh ();
			// Each Scene is checked twice: through LoadingScript with caseToUse 3, and through
			// Loading's ShowInterStitial message, which shows exactly one interstitial.
			LoadingScreen (3, scene);
			Engine.Step ();
			Assert.Equal (level, Application.loadedLevelName);

			Fresh ();
			PlayerPrefs.SetInt ("Scene", scene);
			Ads ();
			GameObject loading = Off ("Loading").With<Loading> ().On ();
			loading.SendMessage ("ShowInterStitial");
			Assert.Equal (1, InterstitialAd.Shown);
			Engine.Step ();
			Assert.Equal (level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void AtMostFourInterstitialsEachReplacedWhenClosed ()
	{
		Fresh ();
		// Five loading screens without Fresh, so the shown count and the manager's interstitial
		// carry over from one pass to the next.
		for (int i = 1; i <= 5; i++) {
			InterstitialAd shown = MyAdsManager.interstitial;
			LoadingScreen (3, 1);
			Engine.Step ();
			Assert.Equal (Math.Min (i, 4), InterstitialAd.Shown);
			Assert.True (MyAdsManager.interstitial.IsLoaded ());
			// Pass 1 has no earlier ad to compare, and pass 5 shows none. So only passes 2 to 4
			// must find a replaced interstitial.
			Assert.True (i == 1 || i > 4 || MyAdsManager.interstitial != shown);
		}
	}

	[Fact]
	public void LevelEndButtons ()
	{
		// Each entry holds a callback, the Scene it should store and the level it should load.
		// Home expects -1, the value written before the click.
		var buttons = new[] { ("NextScreen", 0, "Loading"), ("Home", -1, "Home"), ("PlayGame1", 1, "SelectScreen"),
			("PlayGame2", 2, "SelectScreen"), ("PlayGame3", 3, "SelectScreen"), ("PlayGame4", 4, "SelectScreen"),
			("PlayGame5", 5, "SelectScreen"), ("PlayGame31", 31, "SelectScreen3"), ("PlayGame32", 32, "SelectScreen3"),
			("PlayGame33", 33, "SelectScreen3"), ("PlayGame34", 34, "SelectScreen3"), ("PlayGame35", 35, "SelectScreen3") };
		foreach (var (callback, scene, level) in buttons) {
			Fresh ();
			// Starting at -1 tells a button that stores nothing apart from NextScreen, which
			// stores 0.
			PlayerPrefs.SetInt ("Scene", -1);
			Button (callback);
			Click (0, 0);
			Assert.Equal (level, Application.loadedLevelName);
			Assert.Equal (scene, PlayerPrefs.GetInt ("Scene"));
			// Only scenes above 1 get their UnlockLevel key set. NextScreen's UnlockLevel0 and
			// Home's UnlockLevel-1 must read 0.
			Assert.Equal (scene > 1 ? 1 : 0, PlayerPrefs.GetInt ("UnlockLevel" + scene));
		}
	}
}
