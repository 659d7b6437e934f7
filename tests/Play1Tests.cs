/*
 * Plays the first level's tasks through Game's pointer helpers and Engine's clock: tidying items
 * into the bag, dialling digits to call for help, and the generic DrapItem actions. Scene calls
 * PlayScene for a main camera and Background sound, then adds a BG sound object whose clips the
 * asserts check. Expected positions follow from where Off places each object and where Drag leaves
 * the pointer.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Play1Tests
{
	static GameObject Scene ()
	{
		PlayScene ();
		return Sound<SoundInGame> ("BG");
	}

	[Fact]
	public void TidyTheRoom ()
	{
		GameObject bg = Scene ();
		// Cleaned items are dropped on the bag collider at (6, 0). BagOJ should tween to (6, -10)
		// once the room is tidy.
		GameObject bag = Off ("Bag", 6, 0).With<Collider2D> ().On ();
		GameObject bagOJ = Off ("BagOJ", 6, 0).With<TweenManager> (t => t.posNew = new Vector3 (6, -10, 0)).On ();
		GameObject phone = Off ("Phone"), help1 = Off ("Help1").On (), help2 = Off ("Help2");
		Transform left = Off ("Left", 5).transform, right = Off ("Right", 7).transform;
		GameObject[] items = new GameObject[2];
		// Two items at x -3 and -1, tagged ItemClean after their fields are set and before
		// activation.
		for (int i = 0; i < 2; i++) {
			items[i] = Off ("Item", i * 2 - 3).With<Collider2D> ().With<SpriteRenderer> ().With<Man1_ItemClean> (m => {
				m.TargetOJ = bag;
				m.TargetOJLeft = left;
				m.TargetOJRight = right;
				m.Phone = phone;
				m.help1 = help1;
				m.help2 = help2;
			});
			items[i].tag = "ItemClean";
			items[i].On ();
		}
		Off ("Cleaner").With<DragItemToClean> (d => { d.help1 = help1; d.help2 = help2; }).On ();
		GameObject maysoi = Off ("Maysoi", 0, -4).With<Collider2D> ().With<Man1_MoveMaysoi> ().On ();
		Engine.Step ();
		// help1 sits at offset (0.15, 0.6) from the first uncleaned item at (-3, 0). After that
		// item is cleaned, it moves to the same offset from the item at (-1, 0).
		Assert.Equal (new Vector3 (-2.85f, 0.6f, 0), help1.transform.position);

		// Dragged away from the bag, the item follows the pointer and help2 shows. On release it
		// snaps back to (-3, 0), still tagged ItemClean.
		Drag (-3, 0, 0, 3);
		Assert.Equal (new Vector3 (0, 3, 0), items[0].transform.position);
		Assert.True (help2.activeSelf);
		Release ();
		Assert.Equal (new Vector3 (-3, 0, 0), items[0].transform.position);
		Assert.Equal ("ItemClean", items[0].tag);

		// Dropped on the bag, the item is Cleaned. The eat sound plays within 1.1 s, and by 2.1 s
		// y is 0.2 to three decimals.
		Drag (-3, 0, 6, 0);
		Release ();
		Assert.True (items[0].Get<Man1_ItemClean> ().Cleaned);
		Engine.Run (1.1f);
		Assert.True (bg.Get<SoundInGame> ().audio_eatItem.isPlaying);
		Engine.Run (1);
		Assert.Equal (6.2f, items[0].transform.position.y + 6, 3);
		Assert.Equal (new Vector3 (-0.85f, 0.6f, 0), help1.transform.position);

		// Cleaning the second item finishes the room. Phone appears between 3.9 s and 4.1 s, and
		// BagOJ ends at its tween target.
		Drag (-1, 0, 6, 0);
		Release ();
		Engine.Run (3.9f);
		Assert.False (phone.activeSelf);
		Engine.Run (0.2f);
		Assert.True (phone.activeSelf);
		Engine.Run (1);
		Assert.Equal (new Vector3 (6, -10, 0), bagOJ.transform.position);

		// Maysoi follows a held drag and returns to (0, -4) on release.
		Drag (0, -4, 2, -2);
		Assert.Equal (new Vector3 (2, -2, 0), maysoi.transform.position);
		Release ();
		Assert.Equal (new Vector3 (0, -4, 0), maysoi.transform.position);
	}

	/// <summary>
	/// One key at (x, 0) whose NextNumber chains to the following key. Only the key at x 0 starts
	/// with its collider on, and each key gets its own Call1, Call2, Particle, phone and Mom
	/// objects.
	/// </summary>
	static GameObject Digit (float x, GameObject next, bool isNumber1 = false, bool call = false)
	{
		return Off ("Digit", x).With<Collider2D> (c => c.enabled = x == 0).With<Animator> ().With<NumberControl> (n => {
			n.NumberCall1 = Off ("Call1");
			n.NumberCall2 = Off ("Call2");
			n.NextNumber = next;
			n.IsNumber1 = isNumber1;
			n.IsNumberCall = call;
			n.particle = Off ("Particle");
			n.phone = Off ("Phone", 0, 5).With<TweenManager> ().On ();
			n.Mom = Off ("Mom").With<MomFinish> ().On ();
		}).On ();
	}

	[Fact]
	public void CallForHelp ()
	{
		GameObject bg = Scene ();
		Sound<Soundeff> ("BG").Get<Soundeff> ().playaudioFirstItem = true;
		// Built last to first so each key can name its successor. The chain runs from x 0 to x 1,
		// which is IsNumber1, to the call key at x 2.
		GameObject call = Digit (2, null, call: true), second = Digit (1, call, isNumber1: true), first = Digit (0, second);
		NumberControl two = second.Get<NumberControl> ();
		Click (0, 0);
		Assert.True (first.Get<NumberControl> ().NumberCall1.activeSelf);
		Assert.True (bg.Get<Soundeff> ().audio2.isPlaying);
		// The IsNumber1 key takes two presses. The first shows NumberCall1 with the call key still
		// disabled, and the second shows NumberCall2.
		Click (1, 0);
		Assert.True (two.NumberCall1.activeSelf);
		Assert.False (call.Get<Collider2D> ().enabled);
		Click (1, 0);
		Assert.True (two.NumberCall2.activeSelf);
		// The call key plays audio_finishScreen and audio1. Its phone stays at (0, 5) until about
		// 5.9 s and is destroyed by 7.1 s. By 8.1 s Mom is at (4, -0.4, 1), SelectScreen is
		// loaded, UnlockLevel3 is 1 and Scene is 3.
		Click (2, 0);
		Assert.True (bg.Get<SoundInGame> ().audio_finishScreen.isPlaying);
		Assert.True (bg.Get<Soundeff> ().audio1.isPlaying);
		GameObject phone = call.Get<NumberControl> ().phone, mom = call.Get<NumberControl> ().Mom;
		Engine.Run (5.9f);
		Assert.Equal (new Vector3 (0, 5, 0), phone.transform.position);
		Engine.Run (1.2f);
		Assert.True (phone == null);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Run (1);
		Assert.Equal (new Vector3 (4, -0.4f, 1), mom.transform.position);
		Assert.Equal ("SelectScreen", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockLevel3"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Scene"));
	}

	[Fact]
	public void ItemsToDragAndTap ()
	{
		Scene ();
		GameObject help1 = Off ("Help1").On (), help2 = Off ("Help2"), toPlay = Off ("ToPlay");
		// While held, help2 replaces help1. On release the item goes to positionDefaultToUse (0,
		// -1), not to its start at (0, 0).
		GameObject drap = Off ("Drap").With<Collider2D> ().With<Animator> ().With<DrapItem> (d => {
			d.typeAction = DrapItem.TypeAction.Drap;
			d.ShowHelp = true;
			d.Help1 = help1;
			d.Help2 = help2;
			d.positionDefaultToUse = new Vector3 (0, -1, 0);
		}).On ();
		// With no typeAction set, a click sets the Animator state to stateActionToPlayAnimation, 4
		// here.
		GameObject anim = Off ("Anim", 3).With<Collider2D> ().With<Animator> ().With<DrapItem> (d => d.stateActionToPlayAnimation = 4).On ();
		// CreatItemToPlay activates ItemToPlay and, because DisableWhenCreatItem is set,
		// deactivates its own object.
		GameObject create = Off ("Create", 6).With<Collider2D> ().With<Animator> ().With<DrapItem> (d => {
			d.typeAction = DrapItem.TypeAction.CreatItemToPlay;
			d.ItemToPlay = toPlay;
			d.DisableWhenCreatItem = true;
		}).On ();
		// AutoTween reaches (9, 4) in about 1.44 s. The MoveToNewPosition message then takes it to
		// posNew (0, 8) about 1.04 s later.
		GameObject tween = Off ("Tween", 9).With<Collider2D> ().With<Animator> ().With<TweenManager> (t => t.posNew = new Vector3 (0, 8, 0))
			.With<DrapItem> (d => {
			d.typeAction = DrapItem.TypeAction.AutoTween;
			d.DisableCollider = true;
			d.PositionTargetToTween = new Vector3 (9, 4, 0);
			d.SendMessageWhenFinishPlayTween = "MoveToNewPosition";
		}).On ();

		Drag (0, 0, 2, 2);
		Assert.Equal (new Vector3 (2, 2, 0), drap.transform.position);
		Assert.True (help2.activeSelf && !help1.activeSelf);
		Release ();
		Assert.Equal (new Vector3 (0, -1, 0), drap.transform.position);
		Assert.True (help1.activeSelf && !help2.activeSelf);

		Click (3, 0);
		Assert.Equal (4, anim.State ());
		Click (6, 0);
		Assert.True (toPlay.activeSelf && !create.activeSelf);
		Click (9, 0);
		// Its collider is off while it tweens: a second press starts no second, later tween.
		Click (9, 0);
		Engine.Run (1.44f);
		Assert.Equal (new Vector3 (9, 4, 0), tween.transform.position);
		Engine.Run (1.04f);
		Assert.Equal (new Vector3 (0, 8, 0), tween.transform.position);
		// Tweens back to the start at (9, 0) and destroys the object; its last position can still
		// be read afterwards.
		tween.Get<TweenManager> ().MoveToPositionDefault (true);
		Engine.Run (1.02f);
		Assert.True (tween == null);
		Assert.Equal (new Vector3 (9, 0, 0), tween.transform.position);

		// A hidden step takes no press until Active shows it.
		GameObject next = Next ().With<DrapItem> (d => d.stateActionToPlayAnimation = 5);
		Click (0, 0);
		Assert.Equal (0, next.State ());
		next.Active ().Active ();
		Assert.True (next.Shown () && next.Get<Animator> ().enabled);
		Click (0, 0);
		Assert.Equal (5, next.State ());
	}
}
