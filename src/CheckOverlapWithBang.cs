/*
 * When the dragged item touches DayronCollider, it replaces the playing audio with happy sounds
 * and snaps onto that object. It then stops dragging, spawns a copy of the particles object, and
 * moves the next button and mouth animators to their new states.
 */
using UnityEngine;

public class CheckOverlapWithBang : MonoBehaviour
{
	public GameObject help;
	public GameObject particles;
	public GameObject btNext;
	public GameObject MouthBaby;
	bool Playaudio;
	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{	
		if (Time.timeScale == 0)
			return;
		// Playaudio lets this block run only once, even if another contact arrives before the
		// collider is disabled.
		if (other.gameObject.name == "DayronCollider" && !Playaudio) {
			Playaudio = true;
			GameObject.Find ("BG").GetComponent<Soundeff3b> ().StopAudio ();
			GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioBabyHappy ();
			GameObject.Find ("BG").GetComponent<Soundeff3b> ().PlayAudioC ();
			transform.position = other.gameObject.transform.position;
			help.SetActive (false);		
			collider2D.enabled = false;
			GetComponent<DrapItem> ().StopMove ();
			
			Instantiate (particles);
			btNext.GetComponent<Animator> ().SetInteger ("state", 2);
			MouthBaby.GetComponent<Animator>().SetInteger("state",1);
		}
	}
}
