/*
 * On contact with DayronCollider, it locks the dragged item at keoTransformInDayron and plays
 * state 2 for four seconds. Restore then sets state 1, changes dayron's gravity, sends kep and
 * this item back, and activates the next control one second later.
 */
using UnityEngine;

public class KeoCheckOverlap_3b : MonoBehaviour
{
	public ActiveToPlay NextControl;
	public GameObject help;
	public Transform keoTransformInDayron;
	public GameObject dayron;
	public GameObject kep;
	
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
			collider2D.enabled = false;
			transform.position = keoTransformInDayron.transform.position;
			GetComponent<DrapItem> ().StopMove ();
			GetComponent<Animator> ().SetInteger ("state", 2);
			
			Invoke ("Restore", 4f);
		}
		
	}
	
	void Restore ()
	{	
		GetComponent<Animator> ().SetInteger ("state", 1);
		// A gravity scale of 0.3 makes dayron fall at three tenths of normal gravity.
		dayron.rigidbody2D.gravityScale=0.3f;
		kep.GetComponent<TweenManager> ().MoveToPositionDefault (false);
		GetComponent<TweenManager> ().MoveToPositionDefault (false);
		Invoke ("ActiveNext", 1f);
	}
	
	void ActiveNext ()
	{
		NextControl.Active ();
	}
}
