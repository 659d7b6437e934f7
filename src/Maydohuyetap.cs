/*
 * When TurnonEff runs, it plays a heartbeat and shows eff. Four seconds later it plays a praise
 * clip, spawns particles, sets the next button's state to 2 and tweens this object home, where it
 * is destroyed.
 */
using UnityEngine;

public class Maydohuyetap : MonoBehaviour {
	public GameObject eff;
	public GameObject btNext;
	public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void TurnonEff(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().PlayAudioNhiptim ();
		eff.SetActive (true);
		Invoke ("Turnoff", 4f);
	}
	void Turnoff(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().StopAudio ();
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().PlayAudioGreat ();
		eff.SetActive (false);
		Instantiate (particles);
		btNext.GetComponent<Animator> ().SetInteger ("state", 2);
		GetComponent<TweenManager> ().MoveToPositionDefault (true);
		}
}
