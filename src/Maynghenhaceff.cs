/*
 * TurnOnEff plays this device's sound, shows eff and sets the animator state to 1. Five seconds
 * later Disable reverses these, spawns particles, activates NextControl's ActiveToPlay and sends
 * this object home to be destroyed.
 */
using UnityEngine;

public class Maynghenhaceff : MonoBehaviour {
	public GameObject eff;
	public GameObject NextControl;
	public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void TurnOnEff(){
		GameObject.Find ("BG").GetComponent<Soundeff> ().PlayMaynghenhac ();
		eff.SetActive(true);
		GetComponent<Animator>().SetInteger("state" , 1);
		Invoke ("Disable", 5);
	}

	void Disable(){
		GameObject.Find ("BG").GetComponent<Soundeff> ().StopMaynghenhac ();
		eff.SetActive (false);
		GetComponent<Animator> ().SetInteger ("state", 0);
		Instantiate (particles);
		NextControl.GetComponent<ActiveToPlay> ().Active ();
		GetComponent<TweenManager> ().MoveToPositionDefault (true);
	}
}
