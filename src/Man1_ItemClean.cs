/*
 * Runs once an item touches the object named "Bag". The item is marked Cleaned, its collider is
 * turned off, and two HOTween tweens in a row lift and spin it above the bag, then drop it at a
 * random spot inside. When the second tween ends, the hint moves to the next remaining "ItemClean"
 * item. If none is left, after two seconds "BagOJ" tweens to its new position and Phone is shown.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class Man1_ItemClean : MonoBehaviour {
	public bool Cleaned; //kiem tra xem item da duoc don dep chua
	public GameObject TargetOJ; //vi tri tui de don
	public Transform TargetOJLeft;
	public Transform TargetOJRight;
	public GameObject ParticlesEff;
	public GameObject Phone; //when finish
	public GameObject help1;
	public GameObject help2;


	int c;
	bool creatParticle;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//su kien vao trigger mau xanh
	void OnTriggerEnter2D(Collider2D other)
	{
		if (Time.timeScale == 0) {
			return;
		}
		//kiem tra target tui
		if (other.gameObject.name == "Bag") {
			// Clearing the tag removes this item from the FindGameObjectWithTag searches, so the
			// finish check can tell when every item is done.
			gameObject.tag ="Untagged";
			help2.SetActive(false);
			Cleaned = true;
			MoveObjectToTarget ();
			
			
		}
		
		
	}
	
	/// <summary>
	/// Dua vao target tui
	/// </summary>
	void MoveObjectToTarget(){
		collider2D.enabled = false;
		TweenParms tweenParms = new TweenParms ();
		
		tweenParms.Prop ("position",TargetOJ.transform.position + new Vector3 (0, 2, 0));
		// The true flag makes the rotation relative, so the item spins two full turns while it
		// rises.
		tweenParms.Prop ("rotation",new Vector3 (0, 0, 720), true);
		tweenParms.Prop ("localScale",new Vector3 (1.1f, 1.1f, 1.0f));
		HOTween.To (transform, 1f, tweenParms).ApplyCallback(CallbackType.OnComplete, MoveObjectInTarget);
		
	}
	
	void MoveObjectInTarget(){
		GameObject.Find ("BG").GetComponent<SoundInGame> ().PlayAudioEatItem ();
		TweenParms tweenParms = new TweenParms ();
		tweenParms.Prop ("position",new Vector3 (Random.Range (TargetOJLeft.transform.position.x, TargetOJRight.transform.position.x),
		                                         TargetOJ.transform.position.y + 0.2f, transform.position.z));
		tweenParms.Prop ("rotation",new Vector3 (0, 0, 0));
		tweenParms.Prop ("localScale",new Vector3 (0.8f, 0.8f, 1.0f));
		HOTween.To (transform, 1f, tweenParms).ApplyCallback(CallbackType.OnComplete, CheckFinishScreen);
		
	}
	void CheckFinishScreen(){
		
		if (GameObject.FindGameObjectWithTag ("ItemClean") != null) {

			help1.SetActive(true);
			help1.transform.position = GameObject.FindGameObjectWithTag ("ItemClean").transform.position + new Vector3 (0.15f, 0.6f, 0);
		} else {
			Invoke("NextPhone",2f);
		}
	}
	void NextPhone(){
		GameObject.Find ("BagOJ").GetComponent<TweenManager> ().MoveToNewPosition ();
		// creatParticle makes sure Phone is switched on only once.
		if (creatParticle == false && !Phone.activeInHierarchy) {
			Phone.SetActive (true);
			creatParticle = true;
		}
	}
}
