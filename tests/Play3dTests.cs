/*
 * Plays the Soundeff3d scripts stage by stage. InjectionWipeAndMedicine chains the Kimtiem_3d,
 * KhanlauMove and MoveThuoc_3d stages on one Baby animator. WoundsFadeWhenTreated runs Thuoc1 over
 * three wounds and then CheckThuoc2 over seven. Each stage is wired through With callbacks, driven
 * with Drag, Release, Engine.Pointer and Engine.Run, and checked by State values, shown controls
 * and the BG clip. Animation events are sent by SendMessage, so each test decides exactly when an
 * animation ends.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Play3dTests
{
	[Fact]
	public void InjectionWipeAndMedicine ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3d> ("BG"), baby = Off ("Baby").With<Animator> ().On (), next = Next ();
		GameObject help = Off ("HelpOngtiem", 0, 3).With<Collider2D> ().On ();
		Transform anchor = Off ("Anchor", 0, -5).transform;
		GameObject needle = Tool ("Kimtiem", 0).With<Kimtiem_3d> (k => { k.parentControl = k.gameObject; k.parentTransform = anchor; k.NextControl = next.Active (); k.Baby = baby; }).On ();
		// Dropping the needle on HelpOngtiem at (0, 3) snaps it to the anchor at (0, -5), starts
		// babyCry and hides the help; 2 s later the baby is back at state 0 and the needle is
		// disabled.
		Drag (0, 0, 0, 3);
		Release ();
		Assert.True (bg.Plays ("babyCry") && baby.State () == 1 && needle.State () == 1 && !help.activeSelf);
		Assert.Equal (anchor.position, needle.transform.position);
		Engine.Run (2);
		Assert.True (!bg.audio.isPlaying && baby.State () == 0 && needle.State () == 2 && !needle.Get<Collider2D> ().enabled && next.Shown ());

		// parent is shown after the first wipe and wipeNext only after the second, so only the
		// second Nuocmui ends the stage.
		GameObject parent = Next (), wipeNext = Next (), mucus1 = Off ("Nuocmui1", 10, 3).With<Collider2D> ().On ();
		Off ("Nuocmui2", 12, 3).With<Collider2D> ().On ();
		GameObject towel = Off ("KhanMove", 10).With<Collider2D> ().With<Animator> ().With<TweenManager> ()
			.With<KhanlauMove> (k => { k.NextControl = wipeNext.Active (); k.parent = parent; }).On ();
		Engine.Pointer (new Vector3 (10, 3, 0), false);
		Engine.Run (0.06f);
		Assert.True (bg.Plays ("laumui") && towel.State () == 1 && mucus1 == null);
		towel.SendMessage ("FinishAnimation");
		Assert.True (!towel.activeSelf && parent.Shown () && !wipeNext.Shown ());
		// The first FinishAnimation turned the towel off, so it is turned back on before the
		// second wipe.
		towel.SetActive (true);
		Engine.Pointer (new Vector3 (12, 3, 0), false);
		Engine.Run (0.06f);
		Assert.Equal (new Vector3 (12, 3, 0), towel.transform.position);
		towel.SendMessage ("FinishAnimation");
		// Unity's Destroy takes effect at the end of the frame, so one Step is needed before towel
		// compares equal to null.
		Engine.Step ();
		Assert.True (wipeNext.Shown () && towel == null);

		GameObject btNext = Off ("btNext").With<Animator> ().On ();
		Off ("Mieng", 20, 3).With<Collider2D> ().On ();
		GameObject holder = Tool ("Holder", 20).On ();
		// sortingOrder starts at 3, so reading 0 after the drop shows that the script changed it.
		GameObject medicine = Off ("Thuoc", 20).With<Collider2D> ().With<SpriteRenderer> (r => r.sortingOrder = 3)
			.With<MoveThuoc_3d> (m => { m.parent = holder; m.particles = Off ("Particles"); m.Baby = baby; m.btNext = btNext; });
		// Parenting under holder matches the last check, which expects both medicine and holder to
		// be gone 1.02 s after the drop.
		medicine.transform.parent = holder.transform;
		medicine.On ();
		Drag (20, 0, 20, 3);
		Release ();
		Assert.True (bg.Plays ("great") && medicine.Get<SpriteRenderer> ().sortingOrder == 0 && medicine.transform.position.z == 4);
		Assert.True (baby.State () == 2 && btNext.State () == 2 && !medicine.Get<Collider2D> ().enabled);
		Engine.Run (1.02f);
		Assert.True (medicine == null && holder == null);
	}

	/// <summary>
	/// Builds a wound at (x, 3) with its own Eff sprite wired into Vetthuong1Active; the cotton
	/// test reads that eff after Starteff.
	/// </summary>
	static GameObject Wound (string name, float x)
	{
		return Off (name, x, 3).With<Collider2D> ().With<SpriteRenderer> ()
			.With<Vetthuong1Active> (v => v.eff = Off ("Eff").With<SpriteRenderer> ()).On ();
	}

	[Fact]
	public void WoundsFadeWhenTreated ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3d> ("BG"), next = Next ();
		GameObject[] helps = { Off ("Help"), Off ("Help"), Off ("Help") }, wounds = new GameObject[3];
		GameObject cotton = Tool ("Bong", 0).With<SpriteRenderer> ().With<Thuoc1> (t => {
			t.parent = t.gameObject;
			t.NextControl = next.Active ();
			// All three pos parents are one transform at (0, -5), which is why the cotton is found
			// at (0, -5) after every drop.
			t.pos1_parent = t.pos2_parent = t.pos3_parent = Off ("Pos", 0, -5).transform;
			t.Help1 = helps[0];
			t.Help2 = helps[1];
			t.Help3 = helps[2];
		}).On ();
		for (int i = 0; i < 3; i++) {
			wounds[i] = Wound ("vetthuong1_" + (i + 1), i * 3);
			Drag (0, 0, i * 3, 3);
			Release ();
			Assert.True (helps[i] == null && cotton.State () == 1 && !cotton.Get<SpriteRenderer> ().enabled);
			Assert.Equal (new Vector3 (0, -5, 0), cotton.transform.position);
			cotton.SendMessage ("Starteff");
			Assert.True (wounds[i].Get<Vetthuong1Active> ().eff.activeSelf);
			cotton.SendMessage ("FinishAnimation");
			Assert.True (cotton.State () == 0 && !wounds[i].Get<Collider2D> ().enabled);
			// Only the third wound (i == 2) starts babyHappy and shows NextControl; the first two
			// must not.
			Assert.Equal (i == 2, bg.Plays ("babyHappy"));
			Engine.Run (1.02f);
			Assert.Equal (i == 2, next.Shown ());
		}
		// After 3 s more, treated wounds 0 and 2 are gone.
		Engine.Run (3);
		Assert.True (wounds[0] == null && wounds[2] == null);

		GameObject last = Next (), thuoc2 = Tool ("Thuoc2", 20).With<ShowHelpThuoc2> ()
			.With<CheckThuoc2> (c => { c.parent = c.gameObject; c.NextControl = last.Active (); });
		GameObject[] hints = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			hints[i] = Off ("Hint");
			Wound ("vetthuong2_" + (i + 1), 20).tag = "vetthuong2_3d";
			// Reflection sets Help1 to Help7 on both components to the same hint; a missing field
			// makes GetField return null, so SetValue throws and the test fails.
			foreach (Component c in new Component[] { thuoc2.Get<ShowHelpThuoc2> (), thuoc2.Get<CheckThuoc2> () })
				c.GetType ().GetField ("Help" + (i + 1)).SetValue (c, hints[i]);
		}
		thuoc2.On ();
		// The pointer at (20, 0) shows the first hint after one frame; moving it onto the seven
		// wounds at (20, 3) finishes the stage within 0.04 s.
		Engine.Pointer (new Vector3 (20, 0, 0), true);
		Engine.Step ();
		Assert.True (hints[0].activeSelf);
		Engine.Pointer (new Vector3 (20, 3, 0), true);
		Engine.Run (0.04f);
		Assert.True (last.Shown () && thuoc2 == null && hints[6] == null && bg.Plays ("babyHappy"));
	}
}
