using UnityEngine;

public class ActiveAnimator : MonoBehaviour {
	public Animator Next;
	public Animator lv1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// After this animator finishes, hands control to Next when its child collider is enabled,
	/// otherwise to lv1.
	/// </summary>
	private void FinishAnimaton()
	{
		GetComponent<Animator> ().enabled = false;
		if (Next.gameObject.GetComponentInChildren<Collider2D> ().collider2D.enabled == true) {
			Next.enabled = true;
		} else {
			lv1.enabled = true;
		}
	}
}
