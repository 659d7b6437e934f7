/*
 * Drives the Shower, ShowerClean, oil, Daugoi, Khanlau and KepCollider scripts through their play
 * sequences. Each test calls PlayScene, builds its own objects with Off or Tool and wires their
 * fields through With callbacks. It then moves the pointer and clock through Engine and asserts on
 * active flags, State values, positions and the clip the BG object plays. Paired Engine.Run calls
 * bracket each transition, so a change still pending after the first run must be done after the
 * second. A destroyed GameObject compares equal to null in Unity, which is how these tests see
 * that a script removed it.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Play3cTests
{
	[Fact]
	public void ShowerCleansFourSpots ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3c> ("BG"), water = Off ("Water"), next = Next ();
		GameObject voi = Tool ("Voi", 9).On (), effWater = Off ("EffWater");
		GameObject[] bots = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// All four vetban targets sit at (0, -5), the same point as Spray, so the spray's
			// collider overlaps every one of them.
			Off ("vetban" + (i + 1), 0, -5).With<Collider2D> ().On ();
			bots[i] = Off ("Bot").On ();
		}
		GameObject spray = Off ("Spray", 0, -5).With<Collider2D> ().With<ShowerClean> (c => {
			c.bot1 = bots[0];
			c.bot2 = bots[1];
			c.bot3 = bots[2];
			c.bot4 = bots[3];
			c.parent = voi;
			c.NextControl = next.Active ();
			c.effWater = effWater;
		});
		Off ("Shower", 0, 5).With<Collider2D> ().With<Shower> (s => { s.water = water; s.mycollider = spray; }).On ();
		Engine.Pointer (new Vector3 (0, 5, 0), true);
		Engine.Run (0.3f);
		// At 0.3 s the water and spray are on and xanuoc plays, but NextControl is still hidden;
		// the extra 0.1 s must finish the cleaning, so it completes between 0.3 s and 0.4 s of
		// holding.
		Assert.True (water.activeSelf && spray.activeSelf && bg.Plays ("xanuoc") && !next.Shown ());
		Engine.Run (0.1f);
		Assert.True (next.Shown () && effWater.activeSelf && voi.State () == 1 && bots[3] == null && bg.Plays ("babyHappy"));
		Release ();
		Assert.True (!water.activeSelf && !spray.activeSelf && !bg.audio.isPlaying);
	}

	[Fact]
	public void OilThreeSpotsAndShampoo ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3c> ("BG"), next = Next (), shampooNext = Next (), eff = Off ("Eff");
		GameObject[] helps = { Off ("Help"), Off ("Help"), Off ("Help") }, effs = { Off ("Eff"), Off ("Eff"), Off ("Eff") };
		GameObject oil = Tool ("Oil", 0).With<oil> (o => {
			o.Help1 = helps[0];
			o.Help2 = helps[1];
			o.Help3 = helps[2];
			o.eff1 = effs[0];
			o.eff2 = effs[1];
			o.eff3 = effs[2];
			o.NextControl = next.Active ();
		}).On ();
		// Each pass drops the oil on vetban2, vetban3 and vetban4 at x = 0, 3 and 6 in turn; after
		// the 1.02 s return, the first two passes leave the tool ready again (state 0, collider
		// on), while the third shows NextControl instead.
		for (int i = 0; i < 3; i++) {
			Off ("vetban" + (i + 2), i * 3, 3).With<Collider2D> ().On ();
			Drag (0, 0, i * 3, 3);
			Release ();
			Assert.True (oil.State () == 2 && !oil.Get<Collider2D> ().enabled && effs[i].activeSelf && helps[i] == null);
			oil.SendMessage ("FinishAnimation");
			Assert.Equal (1, oil.State ());
			Engine.Run (1.02f);
			Assert.Equal (new Vector3 (0, 0, 0), oil.transform.position);
			Assert.True (i < 2 ? oil.State () == 0 && oil.Get<Collider2D> ().enabled : next.Shown () && bg.Plays ("babyHappy"));
		}

		GameObject help = Off ("Help").On ();
		Off ("vetban1", 20, 3).With<Collider2D> ().On ();
		// d.parent is the bottle itself, and its target at x = 20 stays clear of the three oil
		// targets.
		GameObject bottle = Tool ("Daugoi", 20).With<Daugoi> (d => { d.parent = d.gameObject; d.NextControl = shampooNext.Active (); d.eff = eff; d.Help = help; }).On ();
		Drag (20, 0, 20, 3);
		Release ();
		Assert.True (help == null && eff.activeSelf && bottle.State () == 2 && !bottle.Get<Collider2D> ().enabled);
		Assert.Equal (new Vector3 (1, 1.8f, 0), bottle.transform.position);
		Engine.Run (1.4f);
		Assert.True (bottle.State () == 1 && shampooNext.Shown ());
	}

	[Fact]
	public void TowelDriesDropsAndTweezersTreatTheWound ()
	{
		PlayScene ();
		GameObject bg = Sound<Soundeff3c> ("BG"), next = Next (), help = Off ("Help").On ();
		GameObject towel = Tool ("Khan", 20).With<Khanlau> (k => k.NextControl = next.Active ()).On ();
		GameObject[] drops = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			drops[i] = Off ("water", 20 + i * 2, 3).With<Collider2D> ().With<SpriteRenderer> ();
			drops[i].tag = "water";
			drops[i].On ();
		}
		Drag (20, 0, 20, 3);
		Engine.Run (1.3f);
		// Holding the towel on the first drop fades it below 0.4 alpha by 1.3 s and removes it by
		// 1.5 s; NextControl stays hidden while the second drop remains.
		Assert.True (drops[0] != null && drops[0].Get<SpriteRenderer> ().color.a < 0.4f);
		Engine.Run (0.2f);
		Assert.True (drops[0] == null && !next.Shown ());
		Release ();
		Assert.Equal (new Vector3 (20, 0, 0), towel.transform.position);
		Drag (20, 0, 22, 3);
		Engine.Run (1.5f);
		Assert.True (drops[1] == null && next.Shown () && bg.Plays ("babyHappy"));
		Release ();

		GameObject mouth = Off ("Mouth").With<Animator> ().On (), btNext = Off ("btNext").With<Animator> ().On ();
		GameObject wound = Off ("vetthuong", 30, 3).With<Collider2D> ().With<SpriteRenderer> ().On ();
		GameObject tweezers = Tool ("Kep", 30).With<KepCollider> (k => { k.btNext = btNext; k.parent = k.gameObject; k.Mouth = mouth; k.Help = help; }).On ();
		Drag (30, 0, 30, 3);
		Engine.Run (1.3f);
		// The help object from the towel stage is reused here; by 1.3 s it is hidden, and by 1.5 s
		// the wound is gone and the tweezers' collider is off.
		Assert.True (wound != null && !help.activeSelf && bg.Plays ("launguoi"));
		Engine.Run (0.2f);
		Assert.True (wound == null && btNext.State () == 2 && mouth.State () == 2 && bg.Plays ("great") && !tweezers.Get<Collider2D> ().enabled);
	}
}
