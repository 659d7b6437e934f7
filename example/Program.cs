// Starts the game as Unity would: loads Home, then builds each level the game loads, and plays
// the frames and presses of a player: Play, level 1 on the map, the loading screen, up to Play1.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

static class Program
{
	static GameObject vehicle;

	/// <summary>
	/// Builds an inactive object and adds each component type through the generic AddComponent,
	/// called by reflection. Staying inactive keeps the stub's Wake from calling Awake before the
	/// caller has set the fields, so Awake runs at the later SetActive (true).
	/// </summary>
	static GameObject Make (string name, float x, float y, params Type[] components)
	{
		GameObject g = new GameObject (name);
		g.SetActive (false);
		g.transform.position = new Vector3 (x, y, 0);
		foreach (Type t in components)
			typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (t).Invoke (g, null);
		return g;
	}

	static AudioSource Source (GameObject g)
	{
		AudioSource s = g.AddComponent<AudioSource> ();
		// A 60 s clip keeps isPlaying true for 60 s of game time after Play, since a source that
		// does not loop counts as playing only while its clip lasts.
		s.clip = new AudioClip { length = 60 };
		return s;
	}

	static void AdsApp ()
	{
		Make ("LoadAdsApp", 0, 0, typeof(MyAdsManager), typeof(LoadRemotePolicy), typeof(TestConnect)).SetActive (true);
	}

	/// <summary>
	/// Engine.LevelLoader calls this at the end of the frame that asked for the level, after that
	/// frame's unkept root objects are gone. Other names build nothing.
	/// </summary>
	static void Build (string level)
	{
		Console.WriteLine ("Level loaded: " + level);
		if (level == "Home") {
			GameObject bg = Make ("Background", 0, 0, typeof(SoundInGame));
			bg.GetComponent<SoundInGame> ().audio_backgroud = Source (bg);
			bg.GetComponent<SoundInGame> ().audio_click = Source (bg);
			bg.SetActive (true);
			AdsApp ();
			GameObject cam = Make ("Main Camera", 0, 0, typeof(Camera), typeof(FullScreen));
			cam.tag = "MainCamera";
			cam.SetActive (true);
			GameObject play = Make ("Play", 0, -1, typeof(Collider2D), typeof(Animator), typeof(ButtonControl));
			play.GetComponent<ButtonControl> ().MethodCallback = "Play";
			play.SetActive (true);
			Make ("Sound", 2, 3, typeof(Collider2D), typeof(SpriteRenderer), typeof(SoundSetting)).SetActive (true);
		} else if (level == "SelectScreen") {
			CheckPress press = Make ("CheckPress", 0, 0, typeof(CheckPress)).GetComponent<CheckPress> ();
			press.gameObject.SetActive (true);
			vehicle = Make ("Xe", -3, -4, typeof(XePosition));
			XePosition xe = vehicle.GetComponent<XePosition> ();
			xe.posLevel1 = new Vector3 (-2, -2, 0);
			xe.posLevel2 = new Vector3 (2, -1, 0);
			xe.posLevel3 = new Vector3 (-1, 1, 0);
			xe.posLevel4 = new Vector3 (2, 3, 0);
			vehicle.SetActive (true);
			for (int n = 1; n <= 4; n++) {
				// Buttons sit at x = 2n - 5, so level 1 is at -3 and level 4 at 3, and Press (-3,
				// 0) lands on Level1.
				GameObject button = Make ("Level" + n, n * 2 - 5, 0, typeof(Collider2D), typeof(SpriteRenderer), typeof(ActiveButton));
				// A disabled collider overlaps no point, so presses miss this button while its
				// collider stays disabled.
				button.GetComponent<Collider2D> ().enabled = false;
				ActiveButton active = button.GetComponent<ActiveButton> ();
				active.level = n;
				active.press = press;
				active.Xe = vehicle;
				button.SetActive (true);
			}
			AdsApp ();
		} else if (level == "Loading") {
			Make ("Loading", 0, 0, typeof(LoadingScript)).SetActive (true);
			Make ("LoadingFront", 0, 0, typeof(Animator)).SetActive (true);
			Make ("Canvas", 0, 0).SetActive (true);
			AdsApp ();
		}
	}

	/// <summary>
	/// Holds the button for one frame and releases it in the next, at the same point. The first
	/// frame sends OnMouseDown, the second OnMouseUp and OnMouseUpAsButton, to the collider under
	/// the point.
	/// </summary>
	static void Press (float x, float y)
	{
		Engine.Pointer (new Vector3 (x, y, 0), true);
		Engine.Step ();
		Engine.Pointer (new Vector3 (x, y, 0), false);
		Engine.Step ();
	}

	static int Main ()
	{
		Engine.LevelLoader = Build;
		// Only records the level; Home is built at the end of the first frame of Run.
		Application.LoadLevel ("Home");
		Engine.Run (1);
		SoundInGame sound = GameObject.Find ("Background").GetComponent<SoundInGame> ();
		Console.WriteLine ("Music playing: " + sound.audio_backgroud.isPlaying + ", banner showing: " + BannerView.Showing);
		Console.WriteLine ("Pressing Play");
		Press (0, -1);
		Engine.Run (0.5f);
		Console.WriteLine ("Vehicle at " + vehicle.transform.position + "; pressing level 1");
		Press (-3, 0);
		Engine.Run (0.5f);
		Console.WriteLine ("Vehicle at " + vehicle.transform.position + ", Scene pref " + PlayerPrefs.GetInt ("Scene"));
		// At most 1000 frames, which is 20 s at timeScale 1. The level name changes as soon as
		// LoadLevel is called, and the end of that frame builds the level.
		for (int frame = 0; frame < 1000 && Application.loadedLevelName != "Play1"; frame++)
			Engine.Step ();
		// Runs one more frame after the load has ended.
		Engine.Step ();
		Console.WriteLine ("Interstitials shown: " + InterstitialAd.Shown + ", music playing: " + sound.audio_backgroud.isPlaying + " at volume " + sound.audio_backgroud.volume);
		// Exit code 0 only when the run reached Play1.
		return Application.loadedLevelName == "Play1" ? 0 : 1;
	}
}
