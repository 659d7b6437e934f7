/*
 * Plays a three-second baby animation with the looping luclac sound. It then resets both
 * animators, plays the happy sound, tweens this object back and activates the next step.
 */
using UnityEngine;

public class Bongbay_3e : MonoBehaviour {

	public ActiveToPlay NextControl;
	public GameObject baby;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void PlayAnimation()
	{
		baby.GetComponent<Animator>().SetInteger("state",2);
		GetComponent<Animator>().SetInteger("state",2);
		GameObject.Find("BG").GetComponent<Soundeff3e>().PlayaudioLuclac();
		
		// Finish runs three seconds later through Invoke, so the looping luclac clip plays until
		// StopAudio cuts it there.
		Invoke("Finish",3);
	}
	void Finish()
	{
		GameObject.Find("BG").GetComponent<Soundeff3e>().StopAudio();
		GameObject.Find("BG").GetComponent<Soundeff3e>().PlayAudioBabyHappy();
		baby.GetComponent<Animator>().SetInteger("state",0);
		GetComponent<Animator>().SetInteger("state",1);
		
		this.gameObject.GetComponent<TweenManager>().MoveToPositionDefault(false);
		NextControl.Active();
		
		this.collider2D.enabled= true;
	}
}
