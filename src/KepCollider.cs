/*
 * While the trigger stays on vetthuong, it fades that sprite by 0.01 alpha per stay callback. Once
 * alpha reaches 0.3, it plays the success sounds and animations, stops and returns the parent, and
 * destroys the faded object.
 */
using UnityEngine;

public class KepCollider : MonoBehaviour
{
	public GameObject btNext;
	public GameObject parent;
	public GameObject Mouth;
	public GameObject Help;



	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void OnTriggerStay2D (Collider2D other)
	{
		if (other.gameObject.name == "vetthuong") {
			GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayaudioLaunguoi ();
			Help.SetActive (false);
			Color color = other.gameObject.GetComponent<SpriteRenderer> ().color;
			// Starting from alpha 1.0, about seventy stay callbacks bring it to 0.3. The sound
			// call and hint hiding repeat on every callback.
			color = new Color (color.r, color.g, color.b, color.a - 0.01f);
			other.gameObject.GetComponent<SpriteRenderer> ().color = color;
			if (color.a <= 0.3f) {
				GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayAudio1BabyHappy ();
				GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayAudioGreat ();
				Mouth.GetComponent<Animator> ().SetInteger ("state", 2);
				btNext.GetComponent<Animator> ().SetInteger ("state", 2);
				parent.collider2D.enabled = false;
				parent.GetComponent<DrapItem> ().StopMove ();
				parent.GetComponent<TweenManager> ().MoveToPositionDefault (false);
				Destroy (other.gameObject);
			}
		}
	}
}
