/*
 * Runs a two-stage sequence when the dragged item meets HelpOngtiem. First, both animators go to
 * state 1 and the item is placed at a fixed point. Two seconds later, Restore resets Mom, disables
 * the item's collider, sets it to state 2, moves it on and activates the next control.
 */
using UnityEngine;

public class CheckOverlapKimtiem_3b : MonoBehaviour
{
	public GameObject parentControl;
	public ActiveToPlay NextControl;
	public GameObject Mom;
	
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
		if (other.gameObject.name == "HelpOngtiem") {
			Mom.GetComponent<Animator> ().SetInteger ("state", 1);
			parentControl.transform.position = new Vector3(0.84f,-1.68f,0);
			// Deactivating HelpOngtiem prevents a second trigger during the two-second wait.
			other.gameObject.SetActive (false);
			parentControl.GetComponent<DrapItem> ().StopMove ();
			parentControl.GetComponent<Animator> ().SetInteger ("state", 1);
			Invoke ("Restore", 2f);
		}
	}
	
	void Restore ()
	{
		Mom.GetComponent<Animator> ().SetInteger ("state", 0);
		parentControl.collider2D.enabled = false;
		parentControl.GetComponent<Animator> ().SetInteger ("state", 2);
		parentControl.GetComponent<TweenManager> ().MoveToNewPosition ();
		NextControl.Active ();
	
	}
}
