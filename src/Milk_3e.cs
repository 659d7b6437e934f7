/*
 * Plays the baby's drinking animation with a looping drink sound for four seconds. It then resets
 * the baby, stops the sound, tweens the bottle back and activates the next step.
 */
using UnityEngine;

public class Milk_3e : MonoBehaviour {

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
	
	void PlayAnimationMilk()
	{
		baby.GetComponent<Animator>().SetInteger("state",3);
		GetComponent<Animator>().SetInteger("state",1);
		GameObject.Find("BG").GetComponent<Soundeff3e>().PlayaudioDrink();
		
		// The drink clip loops until Finish calls StopAudio, so this delay sets how long it is
		// heard.
		Invoke("Finish",4);
	}
	void Finish()
	{
		baby.GetComponent<Animator>().SetInteger("state",0);
		// The bottle's animator stays at state 1; only the baby's returns to 0.
		GetComponent<Animator>().SetInteger("state",1);
		GameObject.Find("BG").GetComponent<Soundeff3e>().StopAudio();
	
		this.gameObject.GetComponent<TweenManager>().MoveToPositionDefault(false);
		NextControl.Active();
	}
}
