/*
 * Checks the Soundeff3e care sequence, the dress-up item switching and a set of small effect
 * scripts. BabyCare chains five scripts on one Baby animator, each revealing its own next control
 * once its animation or timed sound ends. DressUp builds ads, a camera and three ItemManager
 * targets with hover spots, then clicks through item cycles and banner state. SmallEffects runs
 * timers, random movement, sorting order, a pressed-button sprite, a two-clip sound and
 * ActiveAnimator, and ends with timeScale at 0.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Game;

public class Play3eTests
{
	[Fact]
	public void BabyCare ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3e> ("BG"), baby = Off ("Baby").With<Animator> ().On ();
		GameObject[] next = { Next (), Next (), Next (), Next () };
		// The rattle's collider starts off, and the end of the sequence must turn it back on.
		GameObject rattle = Off ("Bongbay").With<Collider2D> (c => c.enabled = false).With<Animator> ().With<TweenManager> ()
			.With<Bongbay_3e> (b => { b.NextControl = next[0].Active (); b.baby = baby; }).On ();
		Engine.Step ();
		rattle.SendMessage ("PlayAnimation");
		Assert.True (baby.State () == 2 && rattle.State () == 2 && bg.Plays ("luclac"));
		// Runs of 2.9 s and 0.2 s bound the luclac phase: it ends between 2.9 s and 3.1 s, after
		// which babyHappy plays and next[0] shows.
		Engine.Run (2.9f);
		Assert.True (bg.Plays ("luclac") && !next[0].Shown ());
		Engine.Run (0.2f);
		Assert.True (bg.Plays ("babyHappy") && baby.State () == 0 && rattle.State () == 1 && next[0].Shown () && rattle.Get<Collider2D> ().enabled);

		GameObject milk = Off ("Milk").With<Animator> ().With<TweenManager> ().With<Milk_3e> (m => { m.NextControl = next[1].Active (); m.baby = baby; }).On ();
		milk.SendMessage ("PlayAnimationMilk");
		Assert.True (baby.State () == 3 && bg.Plays ("babydrink"));
		// The milk is bracketed the same way: babydrink ends between 3.9 s and 4.1 s and leaves
		// the BG audio stopped.
		Engine.Run (3.9f);
		Assert.True (bg.Plays ("babydrink") && !next[1].Shown ());
		Engine.Run (0.2f);
		Assert.True (!bg.audio.isPlaying && baby.State () == 0 && next[1].Shown ());

		GameObject talc = Off ("Talot").With<Animator> ().With<Talot_3e> (t => t.NextControl = next[2].Active ()).On ();
		// ScaleEff turns the Animator off and sets a fixed scale of (1.2, 1.3, 1) before next[2]
		// shows.
		talc.SendMessage ("ScaleEff");
		Assert.True (!talc.Get<Animator> ().enabled && next[2].Shown ());
		Assert.Equal (new Vector3 (1.2f, 1.3f, 1), talc.transform.localScale);
		Off ("Num").With<Num_3e> (n => n.NextControl = next[3].Active ()).On ().SendMessage ("NextItem");
		Assert.True (next[3].Shown ());

		GameObject eyes = Off ("Mimat").With<Animator> ().On (), btNext = Off ("btNext").With<Animator> ().On ();
		// FinishScreen sets the eyes to 1, the baby to 4 and btNext to 2, and plays sleep on loop.
		Off ("Chan").With<Chan_3e> (c => { c.btNext = btNext; c.mimat = eyes; c.baby = baby; }).On ().SendMessage ("FinishScreen");
		Assert.True (eyes.State () == 1 && baby.State () == 4 && btNext.State () == 2 && bg.Plays ("sleep") && bg.audio.loop);
	}

	[Fact]
	public void DressUp ()
	{
		Fresh ();
		Sound<SoundInGame> ("Background");
		Ads ();
		GameObject cam = Camera (true), bg = Sound<Soundeff4> ("BG"), particles = Off ("Particles").On ();
		// Reachability is set to a local network before the first frame, and the banner is
		// expected to be showing after that frame.
		Engine.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Sprite[] img = { new Sprite (), new Sprite () };
		GameObject menu1 = Off ("Menu1"), menu2 = Off ("Menu2");
		// Only mu gets isEnd and the menus; with two sprites, the clicks below trace the cycle
		// img[0], img[1], hidden, img[0].
		GameObject mu = Off ("Mu").With<SpriteRenderer> ().With<ItemManager> (m => { m.img = img; m.isEnd = true; m.menu1 = menu1; m.menu2 = menu2; }).On ();
		GameObject clothes = Off ("Quanao").With<SpriteRenderer> ().With<ItemManager> (m => m.img = img).On ();
		GameObject dress = Off ("Quanaotoanthan").With<SpriteRenderer> ().With<ItemManager> (m => m.img = img).On ();
		// One Spot per item at x = 0, 3 and 6, sprite hidden at first, each pointing its
		// ItemControl at that item and at the shared particles.
		GameObject[] spots = new[] { mu, clothes, dress }.Select ((item, i) => Off ("Spot", i * 3).With<SpriteRenderer> (r => r.enabled = false)
			.With<Collider2D> ().With<ItemControl> (c => { c.OJControl = item; c.particles = particles; }).On ()).ToArray ();
		Engine.Step ();
		Assert.True (BannerView.Showing);
		Engine.Pointer (Vector3.zero, false);
		Engine.Step ();
		Assert.True (spots[0].Get<SpriteRenderer> ().enabled);
		// The first click on mu's spot plays star or eff, spawns a Particles clone, shows both
		// menus and turns the banner off.
		Click (0, 0);
		Assert.True ((bg.Plays ("star") || bg.Plays ("eff")) && GameObject.Find ("Particles(Clone)") != null);
		Assert.Same (img[0], mu.Get<SpriteRenderer> ().sprite);
		Assert.True (menu1.activeSelf && menu2.activeSelf && !BannerView.Showing && !cam.Get<FullScreen> ().EnableBanner);
		// menu1 is turned off by hand, so the next click is seen not to turn it back on.
		menu1.SetActive (false);
		Click (0, 0);
		Assert.True (mu.Get<SpriteRenderer> ().sprite == img[1] && !menu1.activeSelf);
		Click (0, 0);
		Assert.False (mu.activeSelf);
		Click (0, 0);
		Assert.True (mu.activeSelf && mu.Get<SpriteRenderer> ().sprite == img[0]);
		// Moving the pointer to (3, 0) leaves the first spot, whose sprite goes back off.
		Engine.Pointer (new Vector3 (3, 0, 0), false);
		Engine.Step ();
		Assert.False (spots[0].Get<SpriteRenderer> ().enabled);
		// Clicking the clothes spot hides dress, and clicking the dress spot then hides clothes,
		// so the two are never on together here.
		Click (3, 0);
		Assert.False (dress.activeSelf);
		Click (6, 0);
		Assert.True (dress.activeSelf && !clothes.activeSelf);
	}

	[Fact]
	public void SmallEffects ()
	{
		PlayScene ();
		// With TimeKill 1, Life survives 0.98 s and is gone by 1.02 s.
		GameObject life = Off ("Life").With<TimeLife> (t => t.TimeKill = 1).On (), jitter = Off ("Jitter").With<RandomMove> ().On ();
		GameObject layer = Off ("Layer").With<SpriteRenderer> ().With<SortingLayer> (s => s.layer = 5).On ();
		Assert.Equal (5, layer.Get<SpriteRenderer> ().sortingOrder);
		Sprite df = new Sprite (), press = new Sprite ();
		GameObject button = Off ("Eff", 5).With<SpriteRenderer> ().With<Collider2D> ().With<ShoweffButton> (b => { b.df = df; b.press = press; }).On ();
		// Clip a has length 5 and b has none; a plays first, and b is playing after the 1.5 s run
		// below.
		GameObject bg = Off ("BG").With<AudioSource> ().With<Soundeff2> (s => { s.a = new AudioClip { name = "a", length = 5 }; s.b = new AudioClip { name = "b" }; }).On ();
		Engine.Run (0.98f);
		Assert.True (life != null && bg.Plays ("a"));
		Assert.NotEqual (Vector3.zero, jitter.transform.position);
		// Hovering the button at (5, 0) swaps in press; moving to (9, 0) brings back df.
		Engine.Pointer (new Vector3 (5, 0, 0), false);
		Engine.Run (0.04f);
		Assert.True (life == null && button.Get<SpriteRenderer> ().sprite == press);
		Engine.Pointer (new Vector3 (9, 0, 0), false);
		Engine.Step ();
		Assert.Same (df, button.Get<SpriteRenderer> ().sprite);
		Engine.Run (1.5f);
		Assert.True (bg.Plays ("b"));

		// Both target animators and the child's collider start off; the first FinishAnimaton
		// enables only lv1, and once the child's collider is on, the second call enables Next too.
		GameObject next = Off ("Next").With<Animator> (a => a.enabled = false).On (), lv1 = Off ("Lv1").With<Animator> (a => a.enabled = false).On ();
		GameObject child = Off ("Child").With<Collider2D> (c => c.enabled = false);
		child.transform.parent = next.transform;
		child.On ();
		GameObject anim = Off ("Anim").With<Animator> ().With<ActiveAnimator> (a => { a.Next = next.Get<Animator> (); a.lv1 = lv1.Get<Animator> (); }).On ();
		anim.SendMessage ("FinishAnimaton");
		Assert.True (!anim.Get<Animator> ().enabled && lv1.Get<Animator> ().enabled && !next.Get<Animator> ().enabled);
		child.Get<Collider2D> ().enabled = true;
		anim.SendMessage ("FinishAnimaton");
		Assert.True (next.Get<Animator> ().enabled);

		// With timeScale 0, the RandomMove object must not move during a 0.1 s run.
		Time.timeScale = 0;
		Vector3 still = jitter.transform.position;
		Engine.Run (0.1f);
		Assert.Equal (still, jitter.transform.position);
	}
}
