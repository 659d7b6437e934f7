/*
 * Handles the medicine touching "Mieng". It plays the great sound, moves itself back in draw order
 * and depth, tweens its parent home, spawns particles, and sets the baby and next button to state
 * 2.
 */
using UnityEngine;

public class MoveThuoc_3d : MonoBehaviour {

	public GameObject parent;
	public GameObject particles;
	public GameObject Baby;
	public GameObject btNext;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		
		if(other.gameObject.name=="Mieng")
		{
			GameObject.Find("BG").GetComponent<Soundeff3d>().PlayAudioGreat();
			this.gameObject.renderer.sortingOrder =0;
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y,4);
			// Disabling its own collider lets this trigger fire only once.
			this.collider2D.enabled=false;
			parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
			Instantiate(particles);
			Baby.GetComponent<Animator>().SetInteger("state",2);
			btNext.GetComponent<Animator>().SetInteger("state",2);
		}
	}
}
