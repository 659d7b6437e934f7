using UnityEngine;

public class ActiveToPlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Makes the next step of a mini-game visible and clickable and starts its animation.
	/// </summary>
	public void Active()
	{
		GetComponent<SpriteRenderer> ().color = new Color(1,1,1,1);
		collider2D.enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
}
