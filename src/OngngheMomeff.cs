/*
 * TurnOnHeart plays the heartbeat and shows Heart. Four seconds later NextItem stops the sound,
 * hides Heart, activates NextControl and tweens this object home to be destroyed.
 */
using UnityEngine;

public class OngngheMomeff : MonoBehaviour {
	public ActiveToPlay NextControl;
	public GameObject Heart;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void TurnOnHeart(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().PlayAudioNhiptim ();
		Heart.SetActive (true);
		Invoke ("NextItem" , 4f);
	}
	void NextItem(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().StopAudio ();
		Heart.SetActive (false);
		NextControl.Active ();
		GetComponent<TweenManager> ().MoveToPositionDefault (true);
	}
}
