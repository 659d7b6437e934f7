/*
 * Pressing plays the click and water sounds and shows the water and its collider. Releasing stops
 * the audio and hides both, and has no timeScale check, so release always hides them.
 */
using UnityEngine;

public class Shower : MonoBehaviour
{
	
	public GameObject water;
	public GameObject mycollider;
	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void OnMouseDown ()
	{	
		if (Time.timeScale == 0)
			return;
			GameObject.Find("Background").GetComponent<SoundInGame>().PlayAudioClick();
		GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayaudioXanuoc ();
		water.SetActive (true);
		mycollider.SetActive (true);
	}
	
	void OnMouseUp ()
	{		
		GameObject.Find ("BG").GetComponent<Soundeff3c> ().StopAudio ();
		water.SetActive (false);
		mycollider.SetActive (false);
	}
}
