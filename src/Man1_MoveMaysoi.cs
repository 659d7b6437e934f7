/*
 * Lets the player drag this object while the mouse button is held, as long as the press lands on
 * its own collider. On release it snaps back to the position recorded in Awake.
 */
using UnityEngine;

public class Man1_MoveMaysoi : MonoBehaviour {
	Vector3 Posdf;
	bool IsMoving;

	void Awake(){
		Posdf = transform.position;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeScale == 0) {
			return;
		}
		//neu looked vao item
		
		if (Input.GetMouseButtonDown (0)) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (this.collider2D.OverlapPoint(new Vector2(mousePos.x, mousePos.y))) {
				GameObject.Find ("Background").GetComponent<SoundInGame>().PlayAudioClick();
				IsMoving = true;
			}
		}
		
		if (IsMoving) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector3 (mousePos.x, mousePos.y, transform.position.z);
		}
		
		if (Input.GetMouseButtonUp (0) && IsMoving) {
			IsMoving = false;
			RestorePositionDefault (true);
			
		}
		
	}
	
	
	public void RestorePositionDefault (bool enableBackup){
		// A Lerp factor of 1 returns Posdf exactly, so the object jumps straight back with no
		// animation.
		Vector3 pos = Vector3.Lerp (transform.position, Posdf, 1f);
		transform.position = pos;
	}
}
