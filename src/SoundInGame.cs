/*
 * Central sound player. Each Play method starts its AudioSource only when the "IsSound" preference
 * is 0, which is also what PlayerPrefs returns for an unset key. Most of them skip a source that
 * is already playing, so repeated calls do not restart it. Update lowers the background music
 * outside the menu scenes and spawns a touch particle on every mouse press.
 */
using UnityEngine;

public class SoundInGame : MonoBehaviour {

	//bg
	public AudioSource audio_backgroud;
	public AudioSource audio_click;
	//eff
	public AudioSource audio_MomBreather;
	public AudioSource audio_Clock;
	public AudioSource audio_Nhiptim;
	public AudioSource audio_star;
	public AudioSource audio_cut;
	public AudioSource audio_drink;
	public AudioSource audio_Babycry;
	public AudioSource audio_BabyHappy;
	public AudioSource audio_MomHappy;
	public AudioSource audio_xecuuthuong;
	public AudioSource audio_xanuoc;
	public AudioSource audio_Heartmonitor;
	public AudioSource audio_eatItem;
	public AudioSource audio_finishScreen;
	//particle
	public GameObject particlesTouch;
	//bg
	public AudioSource audio_begin;

	/// <summary>
	/// Only the copy on an object named "Background" survives scene loads, and other scripts find
	/// it by that name; other copies go away with their scene.
	/// </summary>
	void Awake(){
		if (this.gameObject.name == "Background") {
			DontDestroyOnLoad(this.gameObject);
		}
	}
	void Start () {
		// Both start-up sources are optional, and a null field is skipped.
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_backgroud != null) {
			audio_backgroud.Play ();
		}
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_begin != null) {
			audio_begin.Play ();
		}
	}
	/// <summary>
	/// Tap handlers across scenes call this through the persisted "Background" object; a click that
	/// is still playing is not restarted, so rapid taps do not stack.
	/// </summary>
	public void PlayAudioClick(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_click.isPlaying)
			audio_click.Play ();
			}
	}
	void Update () {
		if (audio_backgroud != null) {
			// The scene name is checked every frame, so a persisted object picks up the right
			// volume right after a scene change.
			if (Application.loadedLevelName == "Home" || Application.loadedLevelName == "Loading" ||  Application.loadedLevelName == "SelectScreen" || Application.loadedLevelName == "SelectScreen3" )  {
				audio_backgroud.volume = 1;
			} else {
				audio_backgroud.volume = 0.3f;
			}
		}
		
		if (Input.GetMouseButtonDown (0)) {
			//creat effect cham
			if (particlesTouch != null) {
				// Input.mousePosition has a z of 0, so the particle is created at the camera's own
				// depth.
				Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Instantiate (particlesTouch, mousePos, Quaternion.identity);
			}
		
		}
	}
	
	public void PlayAudioFinishScreen(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_finishScreen.isPlaying)
				audio_finishScreen.Play ();
		}
	}
	public void PlayAudioEatItem(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			// Unlike the other Play methods there is no isPlaying check, so each call restarts
			// this clip from the beginning.
			audio_eatItem.Play ();
		}
	}
	public void TurnoffAudioMonitor(){
		// Stop methods like this one skip the IsSound check, so they work even when sound is off.
		audio_Heartmonitor.Stop ();
	}
	public void PlayAudioMonitor(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_Heartmonitor.isPlaying)
			audio_Heartmonitor.Play ();
		}
	}
	public void TurnoffAudioXanuoc(){
		audio_xanuoc.Stop ();
	}
	public void PlayAudioXanuoc(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_xanuoc.isPlaying)
			audio_xanuoc.Play ();
		}
	}
	public void PlayAudioMomHappy(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_MomHappy.isPlaying)
			audio_MomHappy.Play ();
		}
	}
	public void TurnoffAudioXecuuthuong(){
		audio_xecuuthuong.Stop ();
	}
	public void PlayAudioXecuuthuong(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_xecuuthuong.isPlaying)
			audio_xecuuthuong.Play ();
		}
	}
	public void TurnoffAudioBabyDrink(){
		audio_drink.Stop ();
	}
	public void PlayAudioBabyDrink(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_drink.isPlaying)
			audio_drink.Play ();
		}
	}
	public void TurnoffAudioBabyHappy(){
		audio_BabyHappy.Stop ();
	}
	public void PlayAudioBabyHappy(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_BabyHappy.isPlaying)
			audio_BabyHappy.Play ();
		}
	}
	public void TurnoffAudioBabyCry(){
		audio_Babycry.Stop ();
	}
	
	public void PlayAudioBabyCry(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_Babycry.isPlaying)
				audio_Babycry.Play ();
		}
	}
	
	

	
	
	public void TurnoffAudioCut(){
		audio_cut.Stop ();
	}
	public void PlayAudioCut(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_cut.isPlaying)
			audio_cut.Play ();
		}
	}
	public void TurnoffAudioMomBreather(){
		audio_MomBreather.Stop ();
	}
	public void PlayAudioMomBreather(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_MomBreather.isPlaying)
				audio_MomBreather.Play ();
		}
	}
	public void TurnoffAudioClock(){
		audio_Clock.Stop ();
	}
	public void PlayAudioClock(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_Clock.isPlaying)
				audio_Clock.Play ();
		}
	}
	
	/// <summary>
	/// TurnoffSoundBG and PlayAudioBG let the background track be stopped and resumed; PlayAudioBG
	/// leaves a track that is already playing untouched.
	/// </summary>
	public void TurnoffSoundBG(){
		audio_backgroud.Stop ();
	}
	public void PlayAudioBG(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_backgroud.isPlaying)
			audio_backgroud.Play ();
		}
	}
	public void PlayAudioNhipTim(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_Nhiptim.isPlaying)
				audio_Nhiptim.Play ();
		}
	}
	public void TurnOffAudioNhipTim(){
		audio_Nhiptim.Stop ();
	}
	public void PlayAudioStar(){
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(!audio_star.isPlaying)
				audio_star.Play ();
		}
	}
}
