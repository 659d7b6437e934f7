/*
 * On contact with vetban1, it freezes the parent and moves it to a fixed point, then plays state 2
 * with an effect. After 1.4 seconds, Restore returns the parent to state 1, sends it back and
 * activates the next control.
 */
using UnityEngine;

public class Daugoi : MonoBehaviour
{
	public GameObject parent;
	public ActiveToPlay NextControl;
	public GameObject eff;
	public GameObject Help;
	
	bool finishAction;
	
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
		// finishAction lets only the first contact run the sequence.
		if (other.gameObject.name == "vetban1" && !finishAction) {
			finishAction = true;
			Destroy (Help);
			parent.collider2D.enabled = false;
			parent.GetComponent<DrapItem> ().StopMove ();
			parent.transform.position = new Vector3 (1, 1.8f, 0);
			parent.GetComponent<Animator> ().SetInteger ("state", 2);
			eff.SetActive (true);
			Invoke ("Restore", 1.4f);
		}
	}
	
	void Restore ()
	{
		parent.GetComponent<Animator> ().SetInteger ("state", 1);
		parent.GetComponent<TweenManager> ().MoveToPositionDefault (false);
		NextControl.Active ();
	}
}
