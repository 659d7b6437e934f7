/*
 * Plays the second level's steps. Most steps end by showing a hidden object from Game.Next, which
 * the tests check with Shown. Scene starts a play scene and a BG Soundeff with playaudioFirstItem
 * on. Then builds the next step and returns its ActiveToPlay for a component's NextControl. Timed
 * asserts bracket each delay with one Run just short of it and one just past it.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Play2Tests
{
	static Soundeff Scene ()
	{
		PlayScene ();
		Soundeff sound = Sound<Soundeff> ("BG").Get<Soundeff> ();
		sound.playaudioFirstItem = true;
		return sound;
	}

	/// <summary>
	/// Also hands back the created object through next, so the test can later check Shown on it.
	/// </summary>
	static ActiveToPlay Then (out GameObject next)
	{
		next = Next ();
		return next.Get<ActiveToPlay> ();
	}

	[Fact]
	public void CheckUpDevices ()
	{
		Soundeff sound = Scene ();
		GameObject first = Next ();
		// With playaudioFirstItem off and FirstControl set, the first step shows together with
		// audio1, between 1.9 s and 2.1 s.
		sound.playaudioFirstItem = false;
		sound.FirstControl = first;
		Engine.Run (1.9f);
		Assert.False (first.Shown ());
		Engine.Run (0.2f);
		Assert.True (first.Shown () && sound.audio1.isPlaying);

		GameObject eff = Off ("Eff"), next = null, particles = Off ("Particles").On ();
		GameObject music = Off ("Maynghenhac").With<Animator> ().With<TweenManager> ()
			.With<Maynghenhaceff> (m => { m.eff = eff; m.NextControl = Next (); m.particles = particles; }).On ();
		next = music.Get<Maynghenhaceff> ().NextControl;
		// TurnOnEff shows eff, plays audioMaynghenhac and sets state 1. About 5 s later eff hides,
		// the next step shows and a Particles clone is spawned. The object is gone a second after
		// that.
		music.SendMessage ("TurnOnEff");
		Assert.True (eff.activeSelf && sound.audioMaynghenhac.isPlaying && music.State () == 1);
		Engine.Run (4.9f);
		Assert.True (eff.activeSelf);
		Engine.Run (0.2f);
		Assert.True (!eff.activeSelf && next.Shown () && GameObject.Find ("Particles(Clone)") != null);
		Engine.Run (1);
		Assert.True (music == null);

		// Control is placed at (0, 5) and then moved to (3, 3). A second after the click it is
		// back at (0, 5).
		GameObject parenteff = Off ("Parenteff").On (), control = Off ("Control", 0, 5).With<TweenManager> ().On ();
		control.transform.position = new Vector3 (3, 3, 0);
		Off ("Maysieuam", 3).With<Collider2D> ().With<Maysieuam> (m => {
			m.parenteff = parenteff;
			m.parentControl = control;
			m.NextControl = Then (out next);
		}).On ();
		Click (3, 0);
		Assert.True (next.Shown () && parenteff == null);
		Engine.Run (1);
		Assert.Equal (new Vector3 (0, 5, 0), control.transform.position);

		GameObject sieuam = Off ("Sieuam");
		// The effect appears after about one second, between 0.98 s and 1.02 s.
		Off ("Maysoi").With<Maysoi> (m => m.effMaysieuam = sieuam).On ().SendMessage ("TurnOnEffSieuam");
		Engine.Run (0.98f);
		Assert.False (sieuam.activeSelf);
		Engine.Run (0.04f);
		Assert.True (sieuam.activeSelf);
	}

	[Fact]
	public void TwoStepInjectionAndTestResult ()
	{
		Scene ();
		GameObject table = Off ("Table").With<TweenManager> (), mom = Off ("Mom").With<Animator> ().On (), next = null;
		GameObject ong = Off ("Ongtiem", 6).With<Collider2D> ().With<Animator> ()
			.With<Ongtiemeff> (o => { o.table = table; o.Mom = mom; o.NextControl = Then (out next); }).On ();
		// The first click activates the inactive table, disables ong's collider and sets ong and
		// Mom to state 1.
		Click (6, 0);
		Assert.True (table.activeSelf && !ong.Get<Collider2D> ().enabled && ong.State () == 1 && mom.State () == 1);
		// The animation events are sent by hand. Between them a second click moves ong to state 3.
		ong.SendMessage ("FinishAnimation1");
		Assert.True (ong.Get<Collider2D> ().enabled && ong.State () == 2 && mom.State () == 0);
		Click (6, 0);
		Assert.Equal (3, ong.State ());
		ong.SendMessage ("FinishAction2");
		Engine.Step ();
		Assert.True (next.Shown () && ong == null);
		Engine.Run (1);
		Assert.True (table == null);

		GameObject parent = Off ("Setnghiem").On ();
		// Parented under Setnghiem before activation. The click destroys both the parent and
		// Result.
		GameObject result = Off ("Result", 9).With<Collider2D> ().With<Hieuungsetnghiem> (h => { h.parent = parent; h.NextControl = Then (out next); });
		result.transform.parent = parent.transform;
		result.On ();
		Click (9, 0);
		Assert.True (next.Shown () && parent == null && result == null);
	}

	[Fact]
	public void NeedleFruitAndCream ()
	{
		Soundeff sound = Scene ();
		GameObject eff = Off ("Eff"), next = null, particles = Off ("Particles").On ();
		Off ("HelpOngtiem", 12, 3).With<Collider2D> ().On ();
		// The DrapItem comes first so CheckOverlapOngtiem can hold it as myControl. Reaching
		// HelpOngtiem at (12, 3) mid-drag shows eff and destroys the needle.
		GameObject needle = Off ("Needle", 12).With<Collider2D> ().With<Animator> ().With<DrapItem> (d => d.typeAction = DrapItem.TypeAction.Drap);
		needle.With<CheckOverlapOngtiem> (c => { c.nameTarget = "HelpOngtiem"; c.myControl = needle.Get<DrapItem> (); c.eff = eff; }).On ();
		Drag (12, 0, 12, 3);
		Assert.True (eff.activeSelf && needle == null);
		Release ();

		GameObject fruit = Off ("Duahau").With<Duahaueff> (d => { d.nextControl = Then (out next); d.particles = particles; }).On ();
		// audioeat plays at once. About 3 s later the next step shows, audio4 plays, and the fruit
		// is destroyed with its scale at zero.
		fruit.SendMessage ("PlayAnimation");
		Assert.True (sound.audioeat.isPlaying);
		Engine.Run (3.02f);
		Assert.True (next.Shown () && sound.audio4.isPlaying && fruit == null);
		Assert.Equal (Vector3.zero, fruit.transform.localScale);

		GameObject help = Off ("Help"), thuoceff = Off ("ThuocEff"), vetnut = Off ("Vetnut").With<SpriteRenderer> ().On ();
		// Thuoc starts inactive with its collider off. VisibleThuoc shows thuoceff, and
		// ActiveNextControl swaps thuoceff for Thuoc, help and audio2.
		GameObject thuoc = Off ("Thuoc", 15).With<Collider2D> (c => c.enabled = false).With<SpriteRenderer> ()
			.With<DrapThuoc> (d => { d.Help = help; d.nextControl = Then (out next); d.particles = particles; d.vetnut = vetnut; });
		GameObject kem = Off ("Kem").With<Thuockemeff> (t => { t.thuoceff = thuoceff; t.thuoc = thuoc; }).On ();
		kem.SendMessage ("VisibleThuoc");
		Assert.True (thuoceff.activeSelf);
		kem.SendMessage ("ActiveNextControl");
		Assert.True (!thuoceff.activeSelf && thuoc.activeSelf && help.activeSelf && sound.audio2.isPlaying);
		// Forty unpressed frames with the pointer alternating between x 15 and 15.1. They grow
		// Thuoc's scale x to 2, make vetnut fully opaque and hide help.
		for (int frame = 0; frame < 40; frame++) {
			Engine.Pointer (new Vector3 (15 + frame % 2 * 0.1f, 0, 0), false);
			Engine.Step ();
		}
		Assert.Equal (2, thuoc.transform.localScale.x, 3);
		Assert.Equal (1, vetnut.Get<SpriteRenderer> ().color.a);
		Assert.False (help.activeSelf);
		// Up to 80 more frames, stopping once Thuoc is destroyed. This ends the step with Thuoc
		// and vetnut gone and audio3 playing.
		for (int frame = 0; frame < 80 && thuoc != null; frame++) {
			Engine.Pointer (new Vector3 (15 + frame % 2 * 0.1f, 0, 0), false);
			Engine.Step ();
		}
		Assert.True (next.Shown () && thuoc == null && vetnut == null && sound.audio3.isPlaying);
	}

	[Fact]
	public void HelpShowsTheFirstHintLeft ()
	{
		Scene ();
		GameObject[] hints = { Off ("Help1"), Off ("Help2"), Off ("Help3") };
		// While pressed, the first remaining hint shows and hides on release. Once Help1 is
		// destroyed, a press shows Help2.
		Off ("Help", 18).With<Collider2D> ().With<ActiveHelp1> (h => { h.Help1 = hints[0]; h.Help2 = hints[1]; h.Help3 = hints[2]; }).On ();
		Engine.Pointer (new Vector3 (18, 0, 0), true);
		Engine.Step ();
		Assert.True (hints[0].activeSelf && !hints[1].activeSelf);
		Release ();
		Assert.False (hints[0].activeSelf);
		Object.Destroy (hints[0]);
		Click (18, 0);
		Engine.Pointer (new Vector3 (18, 0, 0), true);
		Engine.Step ();
		Assert.True (hints[1].activeSelf && !hints[2].activeSelf);
	}
}
