/*
 * TurnonEff plays the monitor sound and effect for four seconds. Restore then stops both and
 * starts moving the item back at once, while ActiveClock shows the clock with its sound 0.7
 * seconds later.
 */
using UnityEngine;

public class Maydomachtimbaby_3b : MonoBehaviour
{
	public GameObject eff;
	public GameObject clock;
	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void TurnonEff ()
	{
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioMonitor ();
		eff.SetActive (true);
		Invoke ("Restore", 4f);
	}
	
	void Restore ()
	{
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().StopAudio ();
		eff.SetActive (false);
		Invoke ("ActiveClock", 0.7f);
		
		GetComponent<TweenManager> ().MoveToPositionDefault (true);
	}
	
	void ActiveClock ()
	{
		GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioClock ();
		clock.SetActive (true);
	}
}
