using UnityEngine;

public class Hieuungsetnghiem : MonoBehaviour {
	
	public GameObject parent;
	public ActiveToPlay NextControl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// A tap plays the click, unlocks the next control and removes the parent along with this
	/// object.
	/// </summary>
	void OnMouseDown(){
		if (Time.timeScale == 0) {
			return;
		}
		GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
		NextControl.Active ();
		Destroy (parent);
	}
}
