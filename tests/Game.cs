using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The stand-in's world is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds scene objects as a level load would, and plays the pointer.</summary>
static class Game
{
	/// <summary>A fresh launch: an empty world, and the ad manager's statics as at start-up.</summary>
	public static void Fresh ()
	{
		Engine.Reset ();
		foreach (string f in new[] { "bannerView", "interstitial", "numAdsShow" }) {
			FieldInfo field = typeof(MyAdsManager).GetField (f, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			field.SetValue (null, field.FieldType == typeof(int) ? (object)0 : null);
		}
		BannerView.Showing = false;
		InterstitialAd.Shown = 0;
	}

	/// <summary>A fresh play scene: the main camera and the Background's click sound.</summary>
	public static void PlayScene ()
	{
		Fresh ();
		Sound<SoundInGame> ("Background");
		Off ("Main Camera").With<Camera> ().On ().tag = "MainCamera";
	}

	public static GameObject Camera (bool banner = false)
	{
		GameObject cam = Off ("Main Camera").With<Camera> ().With<FullScreen> (f => f.EnableBanner = banner);
		cam.tag = "MainCamera";
		return cam.On ();
	}

	public static GameObject Ads (int caseToUse = 2)
	{
		return Off ("LoadAdsApp").With<MyAdsManager> ().With<TestConnect> ()
			.With<LoadRemotePolicy> (p => p.caseToUse = caseToUse).On ();
	}

	/// <summary>An inactive object, so its fields can be set before Awake.</summary>
	public static GameObject Off (string name, float x = 0, float y = 0)
	{
		GameObject g = new GameObject (name);
		g.SetActive (false);
		g.transform.position = new Vector3 (x, y, 0);
		return g;
	}

	public static GameObject With<T> (this GameObject g, Action<T> set = null) where T : Component
	{
		T c = g.AddComponent<T> ();
		set?.Invoke (c);
		return g;
	}

	public static GameObject On (this GameObject g)
	{
		g.SetActive (true);
		return g;
	}

	public static T Get<T> (this GameObject g) { return g.GetComponent<T> (); }

	/// <summary>The scene's sound object: every AudioSource and AudioClip field gets one with a clip.</summary>
	public static Component Sound (Type type, string name)
	{
		GameObject g = GameObject.Find (name) ?? Off (name).With<AudioSource> ();
		Component c = (Component)typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (g, null);
		foreach (FieldInfo f in type.GetFields ())
			if (f.FieldType == typeof(AudioClip))
				f.SetValue (c, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AudioSource)) {
				AudioSource s = g.AddComponent<AudioSource> ();
				s.clip = new AudioClip { name = f.Name };
				f.SetValue (c, s);
			}
		g.On ();
		return c;
	}

	public static GameObject Sound<T> (string name) where T : Component { return Sound (typeof(T), name).gameObject; }

	/// <summary>Whether the object's first AudioSource is playing that clip.</summary>
	public static bool Plays (this GameObject g, string clip) { return g.audio.isPlaying && g.audio.clip.name == clip; }

	/// <summary>Presses at one point and moves the pointer, held, to another, for the triggers to fire there.</summary>
	public static void Drag (float x, float y, float toX, float toY)
	{
		Engine.Pointer (new Vector3 (x, y, 0), true);
		Engine.Step ();
		Engine.Pointer (new Vector3 (toX, toY, 0), true);
		Engine.Run (0.04f);
	}

	public static void Release ()
	{
		Engine.Pointer (Input.mousePosition, false);
		Engine.Step ();
	}

	/// <summary>A hidden, unclickable next step, as ActiveToPlay.Active finds it.</summary>
	public static GameObject Next ()
	{
		return Off ("Next").With<SpriteRenderer> (r => r.color = new Color (1, 1, 1, 0))
			.With<Collider2D> (c => c.enabled = false).With<Animator> (a => a.enabled = false).With<ActiveToPlay> ().On ();
	}

	/// <summary>An inactive draggable tool at (x, 0), whose TweenManager's new position is (x, -9).</summary>
	public static GameObject Tool (string name, float x)
	{
		return Off (name, x).With<Collider2D> ().With<Animator> ().With<TweenManager> (t => t.posNew = new Vector3 (x, -9, 0))
			.With<DrapItem> (d => { d.typeAction = DrapItem.TypeAction.Drap; d.positionDefaultToUse = new Vector3 (x, 0, 0); });
	}

	public static ActiveToPlay Active (this GameObject next) { return next.Get<ActiveToPlay> (); }

	public static bool Shown (this GameObject next) { return next.Get<Collider2D> ().enabled && next.Get<SpriteRenderer> ().color.a == 1; }

	public static int State (this GameObject g) { return g.Get<Animator> ().GetInteger ("state"); }

	public static void Click (float x, float y)
	{
		Engine.Pointer (new Vector3 (x, y, 0), true);
		Engine.Step ();
		Engine.Pointer (new Vector3 (x, y, 0), false);
		Engine.Step ();
	}
}
