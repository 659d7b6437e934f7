/*
 * Starts audio A on load. When NextState runs, it stops the audio and sets the animator to state
 * 1. After 1.5 seconds it shows the baby, starts its sounds, activates the next control and
 * destroys the clock.
 */
using UnityEngine;

public class Clock_3b : MonoBehaviour
{
	public GameObject Baby;
	public ActiveToPlay nextControl;
	
	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioA ();
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void NextState ()
	{				
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().StopAudio ();
		GetComponent<Animator> ().SetInteger ("state", 1);
		Invoke ("ActiveBaby", 1.5f);
	}
	
	void ActiveBaby ()
	{
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioB ();
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioBabycry ();
		Baby.SetActive (true);
		nextControl.Active ();
		Destroy (gameObject);
	}
}
