/*
 * Loading step that hides the banner ad and, through Next, opens the scene whose number is saved
 * under the "Scene" preference.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	void Awake () {
		MyAdsManager.HideBanner ();
	}
	
	void Start () {
	
	}

	void ShowInterStitial(){
		// No more than four interstitials are requested from here; the scene load still follows
		// after a 0.01 second Invoke delay.
		if (MyAdsManager.GetNumAdsShow () < 4) {
			MyAdsManager.ShowInterStitial ();
		}
		Invoke ("Next", 0.01f);
	}

	void Update () {
	
	}

	void Next(){
		// Maps saved numbers to scene names, for example 32 opens "Play3b"; a value with no
		// branch, such as 3, loads nothing.
		if(PlayerPrefs.GetInt("Scene") == 0){
			Application.LoadLevel("SelectScreen");
		}else if(PlayerPrefs.GetInt("Scene") == 1){
			Application.LoadLevel("Play1");
		}else if(PlayerPrefs.GetInt("Scene") == 2){
			Application.LoadLevel("Play2");
		}else if(PlayerPrefs.GetInt("Scene") == 4){
			Application.LoadLevel("Play4");
		}else if(PlayerPrefs.GetInt("Scene") == 5){
			Application.LoadLevel("Play5");
		}else if(PlayerPrefs.GetInt("Scene") == 6){
			Application.LoadLevel("Man6");
		}else if(PlayerPrefs.GetInt("Scene") == 31){
			Application.LoadLevel("Play3a");
		}else if(PlayerPrefs.GetInt("Scene") == 32){
			Application.LoadLevel("Play3b");
		}else if(PlayerPrefs.GetInt("Scene") == 33){
			Application.LoadLevel("Play3c");
		}else if(PlayerPrefs.GetInt("Scene") == 34){
			Application.LoadLevel("Play3d");
		}else if(PlayerPrefs.GetInt("Scene") == 35){
			Application.LoadLevel("Play3e");
		}
	}
}
