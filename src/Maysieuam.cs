using UnityEngine;

public class Maysieuam : MonoBehaviour {
	public GameObject parenteff;
	public GameObject parentControl;
	public ActiveToPlay NextControl;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		if (Time.timeScale == 0) {
			return;
		}
		GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
		NextControl.Active ();
		// false keeps the control object alive after it tweens home.
		parentControl.GetComponent<TweenManager> ().MoveToPositionDefault (false);
		Destroy (parenteff);
	}
}
