/*
 * When the dragged item touches DayronCollider, it snaps onto KepTransform's position and
 * rotation, stops dragging and hands control to the next step.
 */
using UnityEngine;

public class CheckOverlapKep_3b : MonoBehaviour
{
	public ActiveToPlay NextControl;
	public GameObject help;
	public Transform KepTransform;
	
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
		if (other.gameObject.name == "DayronCollider") {
			help.SetActive (false);
			// Turning off its own collider keeps the trigger from firing again.
			collider2D.enabled = false;
			transform.position = KepTransform.position;
			transform.rotation = KepTransform.rotation;
			GetComponent<DrapItem> ().StopMove ();
			NextControl.Active ();
		
		}
	}
	
}
