/*
 * Handles the dragged object reaching the "HelpOngtiem" marker. It snaps the object to
 * parentTransform, stops the drag, hides the marker and starts the crying sound and animation. Two
 * seconds later Restore calms the baby, retires the object and activates the next step.
 */
using UnityEngine;

public class Kimtiem_3d : MonoBehaviour {
	public GameObject parentControl;
	public Transform parentTransform;
	public ActiveToPlay NextControl;
	public GameObject Baby;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
		if(other.gameObject.name == "HelpOngtiem")
		{
			GameObject.Find("BG").GetComponent<Soundeff3d>().PlayaudioBabycry();
			Baby.GetComponent<Animator>().SetInteger("state",1);
			
			parentControl.transform.position= parentTransform.position;
			// Hiding the marker means it cannot trigger this again unless something reactivates
			// it.
			other.gameObject.SetActive(false);
			parentControl.GetComponent<DrapItem>().StopMove();
			parentControl.GetComponent<Animator>().SetInteger("state",1);
			Invoke("Restore",2);
		}
	}
	
	void Restore()
	{
		GameObject.Find("BG").GetComponent<Soundeff3d>().StopAudio();
		Baby.GetComponent<Animator>().SetInteger("state",0);
		// With its collider off, the finished object gets no further mouse or trigger events.
		parentControl.collider2D.enabled =false;
		parentControl.GetComponent<Animator>().SetInteger("state",2);
		// The tween starts only after the two-second cry, once the cry sound has been stopped.
		parentControl.GetComponent<TweenManager>().MoveToNewPosition();
		NextControl.Active();
	}
}
