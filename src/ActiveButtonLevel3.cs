/*
 * Enables a level button whose saved unlock flag is 1 and, on a click outside pause, stores its
 * level as the next scene and loads the loading scene.
 */
using UnityEngine;

public class ActiveButtonLevel3 : MonoBehaviour {
	public CheckPress Control;
	public int levelUnlock;
	public Sprite imgBGActive;
	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.GetInt ("UnlockLevel" + levelUnlock) == 1) {
			collider2D.enabled = true;
			GetComponent<SpriteRenderer> ().sprite = imgBGActive;
		}
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnMouseEnter()
	{
		transform.localScale = new Vector3 (1.15f,1.15f,1);
	}
	
	void OnMouseExit()
	{
		transform.localScale = new Vector3 (1,1,1);
	}
	void OnMouseUpAsButton() {
		if (Time.timeScale == 0) {
			return; //To stop process mouse press when pause game
		}
		// Press is set here and never cleared, so only the first click loads a scene.
		if (!Control.Press) {
			Control.Press = true;
			GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
			PlayerPrefs.SetInt("Scene", levelUnlock);
			Application.LoadLevel ("Loading");
		}
	}
}
