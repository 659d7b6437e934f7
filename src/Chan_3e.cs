/*
 * Ends the screen by setting three animators to their final states, playing the great sound and
 * then the looping sleep sound.
 */
using UnityEngine;

public class Chan_3e : MonoBehaviour {

	public GameObject btNext;
	public GameObject mimat;
	public GameObject baby;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void FinishScreen()
	{
		GameObject.Find("BG").GetComponent<Soundeff3e>().PlayAudioGreat();
		mimat.GetComponent<Animator>().SetInteger("state",1);
		baby.GetComponent<Animator>().SetInteger("state",4);
		btNext.GetComponent<Animator>().SetInteger("state",2);
		
		// Soundeff3e plays every clip on one AudioSource, so this replaces the great clip almost
		// at once when sound is on.
		GameObject.Find("BG").GetComponent<Soundeff3e>().PlayaudioSleep();
	}
}
