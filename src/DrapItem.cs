/*
 * Reacts to a press on this object's collider by doing the action chosen by typeAction: set an
 * animator state, activate another object, follow the pointer until release, or tween to a target
 * and send a message when done. Flags can first hide the object, disable its collider or reset its
 * animation state. Dragging tracks the pointer each frame until release calls RestorePosition, and
 * StopMove ends a drag from outside without moving back.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;

public class DrapItem : MonoBehaviour
{
	public enum TypeAction
	{
		Drap,
		PlayAnimation,
		CreatItemToPlay,
		AutoTween
	}
	public TypeAction typeAction = TypeAction.PlayAnimation;
	//that mean when this hand joint, will be play this animation
	public int stateActionToPlayAnimation;
	//Help
	public bool ShowHelp;
	public GameObject Help1;
	public GameObject Help2;
	//disable this item after detec overlap
	public bool DisableCollider;
	public bool SetAnimationDefault;
	public int StateAnimationDefault;
	//detec this item after detec overlap. and core type "CreatItemToPlay". set item active
	public bool DisableWhenCreatItem;
	public GameObject ItemToPlay;
	private Animator animator;
	private Vector3 positionDefault;
	public Vector3 positionDefaultToUse;
	// Use this for initialization
	void Awake ()
	{
		animator = GetComponent<Animator> ();
		positionDefault = transform.position;
	}
	
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.timeScale == 0) {
			return; //To stop process mouse press when pause game
		}
		// The pointer is turned into world space and tested against this object's own collider.
		if (Input.GetMouseButtonDown (0)) {
			//Dectec when a touch occur
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (collider2D.OverlapPoint (new Vector2 (pos.x, pos.y))) {
				if (DisableWhenCreatItem) {
					// Deactivating does not end this call, so the chosen action below still runs
					// this frame.
					gameObject.SetActive (false);
				}
				if (DisableCollider) {
					collider2D.enabled = false;
				}
				if (SetAnimationDefault) {
					animator.SetInteger ("state", StateAnimationDefault);
				}
				if (typeAction == TypeAction.PlayAnimation) {
					// With PlayAnimation this state replaces the default state set just above, in
					// the same frame.
					animator.SetInteger ("state", stateActionToPlayAnimation);
				} else if (typeAction == TypeAction.CreatItemToPlay) {
					ItemToPlay.SetActive (true);
				} else if (typeAction == TypeAction.Drap) {
					if (ShowHelp) {
						if (Help1 != null) {
							Help1.SetActive (false);		
						}
						if (Help2 != null) {
							Help2.SetActive (true);
						}
					}
					move = true;
				}else if (typeAction == TypeAction.AutoTween)
				{
					TweenParms tweenParms = new TweenParms();
		            tweenParms.Prop("position", PositionTargetToTween);
		            HOTween.To(this.transform , 1.5f ,tweenParms)
		                .ApplyCallback(CallbackType.OnComplete, FinishAutoTween);   
				}
			}
		}
		// Also runs on the pressing frame, so the object jumps to the pointer at once; its z is
		// kept.
		if (move) {
			Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector3 (pos.x, pos.y, transform.position.z);
		}
		// Release only restores when a drag is active, so presses that chose other actions are not
		// snapped back.
		if (Input.GetMouseButtonUp (0) && move) {
			move = false;
			RestorePosition();
		}
	}
	private void FinishAutoTween()
	{
		// DontRequireReceiver keeps a missing handler from raising an error.
		if(SendMessageWhenFinishPlayTween != string.Empty)
		{
			gameObject.SendMessage(SendMessageWhenFinishPlayTween, SendMessageOptions.DontRequireReceiver);
		}
	}
	public Vector3 PositionTargetToTween;
	public string SendMessageWhenFinishPlayTween;
	private bool move;
	public void RestorePosition ()
	{
		if (typeAction == TypeAction.Drap) {
			if (Help1 != null) {
				Help1.SetActive (true);	
			}
			if (Help2 != null) {
				Help2.SetActive (false);	
			}
			if (SetAnimationDefault) {
				GetComponent<Animator> ().SetInteger ("state", 0);
			}
		}
		// A Lerp factor of 1 gives positionDefaultToUse itself, so the object snaps back instead
		// of sliding.
		Vector3 pos = Vector3.Lerp (transform.position, positionDefaultToUse, 1f);
		transform.position = pos;
		// Re-enables the collider even if DisableCollider turned it off on the press.
		collider2D.enabled=true;
	}
	/// <summary>
	/// After this, move is false, so the next release does not call RestorePosition and the object
	/// stays put.
	/// </summary>
	public void StopMove ()
	{
		if (SetAnimationDefault) {
			animator.SetInteger ("state", StateAnimationDefault);
		}
		move = false;
		if (Help2 != null) {
			Help2.SetActive (false);	
		}
	}
}
