/*
 * Lets the player drag one tagged item at a time with the mouse. A pressed item follows the cursor
 * until its Man1_ItemClean marks it Cleaned, and if released before that it snaps back to where it
 * was picked up. While dragged its tag is "Untagged" so it cannot be picked again, and on release
 * it is retagged "ItemClean". help1 and help2 swap to show which hint applies.
 */
using UnityEngine;

public class DragItemToClean : MonoBehaviour {
	public GameObject help1;
	public GameObject help2;
	GameObject moveOJ;
	Vector3 PositionGameOjectMoveDefault;
	bool move;
	// Use this for initialization
	void Start () {
		// Start needs an object tagged "ItemClean" in the scene; the hint is placed just above and
		// to the right of it.
		help1.transform.position = GameObject.FindGameObjectWithTag ("ItemClean").transform.position + new Vector3 (0.15f, 0.6f, 0);
	}
	
	// Update is called once per frame
	void Update () {
		//kiem tra lick vao item de keo
		if (Time.timeScale == 0)
			return;
		if (Input.GetMouseButtonDown (0)) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast (new Vector2(mousePos.x, mousePos.y), Vector2.zero);
			if (hit.collider != null) {
				// Any item picked here must carry Man1_ItemClean, since later steps read its
				// Cleaned flag.
				if(!move && hit.collider.gameObject.name != "Bag" && hit.collider.gameObject.tag != "Untagged"){
					GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
					hit.collider.gameObject.tag ="Untagged";
					help1.SetActive(false);
					help2.SetActive(true);
					moveOJ = hit.collider.gameObject;
					PositionGameOjectMoveDefault = hit.collider.gameObject.transform.position;
					move = true;
					hit.collider.gameObject.renderer.sortingOrder = 2;
					return;
				}
			}
			
			
			
		}
		
		if (move) {
			// Once the item's own trigger marks it Cleaned, dragging stops and its tween takes
			// over.
			if(!moveOJ.GetComponent<Man1_ItemClean>().Cleaned){
				Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				moveOJ.transform.position = new Vector3 (mousePos.x,mousePos.y,moveOJ.transform.position.z);
			}else{
				move = false;
			}
			
			
		}
		
		//neu co event mouse up or  o vi tri target
		if (Input.GetMouseButtonUp (0) && moveOJ != null && !moveOJ.GetComponent<Man1_ItemClean>().Cleaned) {
			moveOJ.gameObject.tag ="ItemClean";
			moveOJ.renderer.sortingOrder = 0;
			help1.SetActive(true);
			help2.SetActive(false);
			RestorePosition(moveOJ);
			
		}
	}
	
	
	void RestorePosition(GameObject g){
		Vector3 pos = Vector3.Lerp (g.transform.position, PositionGameOjectMoveDefault, 1f);
		g.transform.position = pos;
		move = false;
		PositionGameOjectMoveDefault = Vector3.zero;
		moveOJ = null;
	

	}
}
