using UnityEngine;

/// <summary>
/// Finishes the cleaning game when the last "TocClean" piece has been touched.
/// </summary>
public class CheckOverlapWithTocClean : MonoBehaviour {
	public GameObject particles;
	public GameObject btNext;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (Time.timeScale == 0) {
			return; //To stop process mouse press when pause game
		}
		if (other.gameObject.name == "TocClean") {
			// The tag is dropped before the count, so the piece being removed already counts as
			// gone.
			other.gameObject.tag = "Untagged";
			if (GameObject.FindGameObjectsWithTag ("TocClean").Length == 0) {
				Instantiate (particles);
				btNext.GetComponent<Animator>().SetInteger("state",2);
				GetComponent<DrapItem>().StopMove();
				GetComponent<TweenManager>().MoveToPositionDefault(false);
			}
			// Destroyed after the check; Destroy only takes effect at the end of the frame.
			Destroy(other.gameObject);
		}
	}
}
