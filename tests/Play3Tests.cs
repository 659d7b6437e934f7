/*
 * Checks the third level's exam and delivery steps. Each tool reacts to a sent message or a drag,
 * plays a clip on the BG sound object, and after a delay shows the next step or sets btNext's
 * state. Game.Sound names every clip after its field, so Plays can tell which clip the first
 * AudioSource holds. Tools from Game.Tool start at (x, 0) with a TweenManager whose posNew is (x,
 * -9).
 */
using UnityEngine;
using Xunit;
using static Game;

public class Play3Tests
{
	[Fact]
	public void MothersExam ()
	{
		PlayScene ();
		GameObject bg = Sound<SoundInGame3a> ("BG"), btNext = Off ("btNext").With<Animator> ().On (), next1 = Next (), next2 = Next ();
		GameObject[] effs = { Off ("Eff"), Off ("Eff"), Off ("Heart") };
		GameObject cuff = Off ("Huyetap").With<TweenManager> ()
			.With<Maydohuyetap> (m => { m.eff = effs[0]; m.btNext = btNext; m.particles = Off ("Particles"); }).On ();
		GameObject monitor = Off ("Nhiptim").With<TweenManager> ().With<MaydonhiptimBabyEff> (m => { m.eff = effs[1]; m.NextControl = next1.Active (); }).On ();
		GameObject steth = Off ("Ongnghe").With<TweenManager> ().With<OngngheMomeff> (m => { m.Heart = effs[2]; m.NextControl = next2.Active (); }).On ();
		// Each message shows its effect and switches the shared BG source to that tool's clip.
		cuff.SendMessage ("TurnonEff");
		Assert.True (bg.Plays ("audio_Nhiptim") && effs[0].activeSelf);
		monitor.SendMessage ("TurnonEff");
		Assert.True (bg.Plays ("audio_Monitor") && effs[1].activeSelf);
		steth.SendMessage ("TurnOnHeart");
		Assert.True (bg.Plays ("audio_Nhiptim") && effs[2].activeSelf);
		// All three end between 3.9 s and 4.1 s. Both Eff objects stop showing, the first hidden
		// and the second destroyed, and Heart is hidden. btNext goes to state 2, both next steps
		// show and the sound stops; a second later all three tools are destroyed.
		Engine.Run (3.9f);
		Assert.True (effs[0].activeSelf && effs[2].activeSelf && bg.audio.isPlaying && btNext.State () == 0 && !next1.Shown ());
		Engine.Run (0.2f);
		Assert.True (!effs[0].activeSelf && effs[1] == null && !effs[2].activeSelf);
		Assert.True (btNext.State () == 2 && next1.Shown () && next2.Shown () && !bg.audio.isPlaying);
		Engine.Run (1);
		Assert.True (cuff == null && monitor == null && steth == null);
	}

	[Fact]
	public void DeliveryClockAndMonitor ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3b> ("BG"), baby = Off ("Baby"), next = Next (), eff = Off ("Eff"), clockNext = Off ("Clock");
		// Clip A plays from the first step. NextState sets state 1 and stops the sound. Within 1.5
		// s the baby appears, the next step shows, the clock is destroyed and Babycry loops.
		GameObject clock = Off ("Clock").With<Animator> ().With<Clock_3b> (c => { c.Baby = baby; c.nextControl = next.Active (); }).On ();
		Engine.Step ();
		Assert.True (bg.Plays ("A"));
		clock.SendMessage ("NextState");
		Assert.True (clock.State () == 1 && !bg.audio.isPlaying);
		Engine.Run (1.5f);
		Assert.True (baby.activeSelf && next.Shown () && clock == null && bg.Plays ("Babycry") && bg.audio.loop);

		// clockNext is a separate inactive object. The monitor stops eff and its sound by 4.02 s,
		// shows clockNext with the clock clip by 4.72 s, and is destroyed by 5.07 s.
		GameObject monitor = Off ("Monitor").With<TweenManager> ().With<Maydomachtimbaby_3b> (m => { m.eff = eff; m.clock = clockNext; }).On ();
		monitor.SendMessage ("TurnonEff");
		Assert.True (eff.activeSelf && bg.Plays ("Monitor"));
		Engine.Run (4.02f);
		Assert.True (!eff.activeSelf && !bg.audio.isPlaying);
		Engine.Run (0.7f);
		Assert.True (clockNext.activeSelf && bg.Plays ("clock"));
		Engine.Run (0.35f);
		Assert.True (monitor == null);
	}

	[Fact]
	public void DeliveryTools ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3b> ("BG"), mom = Off ("Mom").With<Animator> ().On (), help = Off ("Help").On ();
		GameObject next1 = Next (), next2 = Next (), next3 = Next (), btNext = Off ("btNext").With<Animator> ().On ();
		GameObject helpOngtiem = Off ("HelpOngtiem", 0, 3).With<Collider2D> ().On ();
		// Its Rigidbody2D's gravityScale is set to 0.3 by the keo step. Anchor at (30, 30) is
		// where kep is placed.
		GameObject dayron = Off ("DayronCollider", 10, 3).With<Collider2D> ().With<Rigidbody2D> ().On ();
		Transform anchor = Off ("Anchor", 30, 30).transform;

		// Dropped on HelpOngtiem, the needle snaps to (0.84, -1.68), hides that target and sets
		// the needle and Mom to state 1. After 2 s its collider is off, it is in state 2 and next1
		// shows; a second later it is at (0, -9).
		GameObject needle = Tool ("Kimtiem", 0).With<CheckOverlapKimtiem_3b> (c => { c.parentControl = c.gameObject; c.NextControl = next1.Active (); c.Mom = mom; }).On ();
		Drag (0, 0, 0, 3);
		Release ();
		Assert.True (mom.State () == 1 && needle.State () == 1 && !helpOngtiem.activeSelf);
		Assert.Equal (new Vector3 (0.84f, -1.68f, 0), needle.transform.position);
		Engine.Run (2);
		Assert.True (mom.State () == 0 && needle.State () == 2 && !needle.Get<Collider2D> ().enabled && next1.Shown ());
		Engine.Run (1);
		Assert.Equal (new Vector3 (0, -9, 0), needle.transform.position);

		// Dropped on DayronCollider at (10, 3), kep jumps to the anchor, loses its collider and
		// shows next2.
		GameObject kep = Tool ("Kep", 5).With<CheckOverlapKep_3b> (c => { c.NextControl = next2.Active (); c.help = help; c.KepTransform = anchor; }).On ();
		Drag (5, 0, 10, 3);
		Release ();
		Assert.True (!help.activeSelf && !kep.Get<Collider2D> ().enabled && next2.Shown ());
		Assert.Equal (anchor.position, kep.transform.position);

		GameObject keo = Tool ("Keo", 15).With<KeoCheckOverlap_3b> (c => {
			c.NextControl = next3.Active ();
			c.help = help;
			c.keoTransformInDayron = anchor;
			c.dayron = dayron;
			c.kep = kep;
		}).On ();
		// keo goes to state 2, and after 4 s to state 1 with gravityScale 0.3. next3 shows after 5
		// s, with kep back at (5, 0) and keo at (15, 0).
		Drag (15, 0, 10, 3);
		Release ();
		Assert.Equal (2, keo.State ());
		Engine.Run (4);
		Assert.True (keo.State () == 1 && dayron.rigidbody2D.gravityScale == 0.3f && !next3.Shown ());
		Engine.Run (1);
		Assert.True (next3.Shown ());
		Assert.Equal (new Vector3 (5, 0, 0), kep.transform.position);
		Assert.Equal (new Vector3 (15, 0, 0), keo.transform.position);

		GameObject mouth = Off ("Mouth").With<Animator> ().On ();
		// Dropped on DayronCollider, the bottle plays C, sets btNext to 2 and the mouth to 1,
		// spawns a Particles clone and ends at DayronCollider's position.
		GameObject bottle = Tool ("Bang", 20).With<CheckOverlapWithBang> (c => { c.help = help; c.particles = Off ("Particles").On (); c.btNext = btNext; c.MouthBaby = mouth; }).On ();
		Drag (20, 0, 10, 3);
		Release ();
		Assert.True (bg.Plays ("C") && btNext.State () == 2 && mouth.State () == 1 && GameObject.Find ("Particles(Clone)") != null);
		Assert.Equal (dayron.transform.position, bottle.transform.position);
	}
}
