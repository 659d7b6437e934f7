/*
 * TurnonEff plays the monitor sound and shows eff. Four seconds later the sound stops, eff is
 * destroyed, NextControl is activated, and this object tweens home to be destroyed.
 */
using UnityEngine;

public class MaydonhiptimBabyEff : MonoBehaviour {
	public GameObject eff;
	public ActiveToPlay NextControl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void TurnonEff(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().PlayAudioMonitor ();
		eff.SetActive (true);
		Invoke ("NextItem" , 4f);
	}
	void NextItem(){
		GameObject.Find ("BG").GetComponent<SoundInGame3a> ().StopAudio ();
		Destroy (eff);
		NextControl.Active ();
		GetComponent<TweenManager> ().MoveToPositionDefault (true);
	}
}
