/*
 * Makes the item follow the mouse each frame until it touches Nuocmui1 or Nuocmui2, then pins it
 * there and plays state 1. FinishAnimation counts completed uses. After the first use,
 * CheckFinishItem hides and resets the item and reactivates the parent. After the second, it
 * activates the next control and destroys the item.
 */
using UnityEngine;

public class KhanlauMove : MonoBehaviour
{
	public ActiveToPlay NextControl;
	public GameObject parent;
	
	bool FinishAction1;
	bool FinishAction2;
	
	/// <summary>
	/// postmp holds the pinned position. It is reapplied every frame while move is false, so the
	/// mouse cannot pull the item away.
	/// </summary>
	Vector3 postmp;
	bool move = true;
	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.timeScale == 0)
			return;
		
		
		Vector3 postion = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		if (move) {
			transform.position = new Vector3 (postion.x, postion.y, transform.position.z);
		} else {
			transform.position = postmp;
		}
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.name == "Nuocmui1" || other.gameObject.name == "Nuocmui2") {
			GameObject.Find ("BG").GetComponent<Soundeff3d> ().PlayAudioLaumui ();
			collider2D.enabled = false;
			postmp = other.gameObject.transform.position;
			move = false;
			
			transform.position = other.gameObject.transform.position;
			GetComponent<Animator> ().SetInteger ("state", 1);
			Destroy (other.gameObject);
		}
	}
	
	void FinishAnimation ()
	{
		GetComponent<Animator> ().SetInteger ("state", 0);
		collider2D.enabled = true;
		// The first call sets FinishAction1, and any later call sets FinishAction2.
		if (!FinishAction1) {
			FinishAction1 = true;		
		} else {
			FinishAction2 = true;		
		}
		CheckFinishItem ();
		
	}
	
	void CheckFinishItem ()
	{
	    
		if (FinishAction1 && FinishAction2) {
			NextControl.Active ();
			Destroy (gameObject);
		} else {
			
			gameObject.SetActive (false);
			GetComponent<TweenManager> ().MoveToPositionDefault (false);
			parent.GetComponent<ActiveToPlay> ().Active ();	
			parent.GetComponent<Animator> ().SetInteger ("state", 0);		
			move = true;
		}
	}
}
