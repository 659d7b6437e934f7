/*
 * Handles a dragged item that fades objects named water, one stay callback at a time. The step
 * finishes either on release with no water left or when the last water-tagged object fades.
 */
using UnityEngine;

public class Khanlau : MonoBehaviour
{
	public ActiveToPlay NextControl;
	
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	
	void OnMouseUp ()
	{
		// Releasing while any object named water exists puts the item back through RestorePosition
		// instead of finishing.
		if (GameObject.Find ("water") != null) {
		
			GetComponent<DrapItem> ().RestorePosition ();
		} else {
		
			NextControl.Active ();
			GetComponent<DrapItem> ().StopMove ();
			GetComponent<TweenManager> ().MoveToPositionDefault (false);
		}
	}
	
	void CheckFinish ()
	{
		// CheckFinish runs before the Destroy, so a count of 1 means the object fading now is the
		// only water-tagged one left.
		if (GameObject.FindGameObjectsWithTag ("water").Length == 1) {
			NextControl.Active ();		
			GetComponent<DrapItem> ().StopMove ();
			GetComponent<TweenManager> ().MoveToPositionDefault (false);
			GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayAudio1BabyHappy ();
		}
	}
	
	void OnTriggerStay2D (Collider2D other)
	{
		if (other.gameObject.name == "water") {
			Color color = other.gameObject.GetComponent<SpriteRenderer> ().color;
			color = new Color (color.r, color.g, color.b, color.a - 0.01f);
			other.gameObject.GetComponent<SpriteRenderer> ().color = color;
			if (color.a <= 0.3f) {
				CheckFinish ();		
				
				Destroy (other.gameObject);
			}
		}
	
	}
}
