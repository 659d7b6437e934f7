/*
 * Two-step tap sequence. The first tap shows table, starts this object's and Mom's state 1
 * animations, and blocks taps until FinishAnimation1 re-enables them and sets state 2. The next
 * tap sets state 3. FinishAction2 then resets Mom, sends table home, activates NextControl and
 * destroys this object.
 */
using UnityEngine;

public class Ongtiemeff : MonoBehaviour {
	public GameObject table;
	public ActiveToPlay NextControl;
	public GameObject Mom;
	private bool finishAction1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (Time.timeScale == 0) {
			return;
		}
		GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
		if (!finishAction1) {

			finishAction1 = true;
			table.SetActive(true);
			collider2D.enabled = false;
			GetComponent<Animator>().SetInteger("state" , 1);
			Mom.GetComponent<Animator>().SetInteger("state" , 1);
		} else {
			collider2D.enabled = true;
			GetComponent<Animator>().SetInteger("state" , 3);
		}
	}
	void FinishAnimation1(){
		Mom.GetComponent<Animator>().SetInteger("state" , 0);
		collider2D.enabled = true;
		GetComponent<Animator>().SetInteger("state" , 2);
	}
	void FinishAction2(){
		Mom.GetComponent<Animator>().SetInteger("state" , 0);
		table.GetComponent<TweenManager>().MoveToPositionDefault(true);
		NextControl.Active();
		Destroy (gameObject);


	}

}
