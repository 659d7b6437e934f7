/*
 * Runs the loading screen: reads loadTime, showTime and caseToUse from LoadRemotePolicy on
 * LoadAdsApp, starts the progress animation, and after a countdown or an interstitial ad loads the
 * scene picked by the saved Scene value. Case 1 hides the canvas and shows an ad before counting,
 * case 2 counts and offers the ad once showTime is reached, case 3 offers an ad and moves on at
 * once.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {

	private GameObject canvasPause ;

	private int loadTime = 5;
	private int showTime = 2; //show quang cao
	private int caseToUse=2;
	
	private int timeSpend = -1; // time loading

	void Start () {
		MyAdsManager.HideBanner ();
		loadTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy>().loadTime;
		showTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy>().showTime;
		caseToUse = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy>().caseToUse;
		GameObject.Find("LoadingFront").GetComponent<Animator>().enabled = false;
		switch (caseToUse) {
		case 1:			
			timeSpend = 0;
			docase1 ();
			break;
		case 2:
			// Starts at -1 because docase2 counts once at once, so with loadTime 5 the count
			// reaches 5 after five one-second repeats.
			timeSpend = -1;
			docase2 ();
			break;
		case 3:
			timeSpend = -1;
			docase3 ();
		break;			
		}
	}
	void loadingCase() {
		timeSpend ++;
		Debug.Log ("timer "+timeSpend);
		if (timeSpend >= loadTime){
			CancelInvoke();
			Next();
		}
	}

	public void startCaseone(){
		canvasPause.SetActive(true);
		// Speed is 2/loadTime, e.g. 0.4 for loadTime 5, so the animation plays slower the longer
		// the wait.
		float animationShow = (float)2/loadTime;
		Debug.Log ("animationShow "+animationShow);
		GameObject.Find("LoadingFront").GetComponent<Animator>().speed = animationShow;
		GameObject.Find("LoadingFront").GetComponent<Animator>().enabled = true;
		InvokeRepeating ("loadingCase", 1, 1);
	}

	private void docase1(){
		canvasPause = GameObject.Find ("Canvas");
		canvasPause.SetActive (false);
		// Ads are offered only while fewer than four have been shown, as counted by MyAdsManager.
		if (MyAdsManager.GetNumAdsShow () < 4) {
			Debug.Log("MyAdsManager.interstitial.IsLoaded()  " +MyAdsManager.interstitial.IsLoaded());
			if (MyAdsManager.interstitial.IsLoaded ()) {
				// With an ad shown the count starts 0.5 s later; ticks come each second from 0, so
				// loadTime 5 loads after about 5.5 s.
				Invoke("startCaseone",0.5f);
				MyAdsManager.ShowInterStitial ();
			} else {
				startCaseone();
			}
		} else {
			startCaseone();
		}		
	}

	private void docase2(){
		float animationShow = (float)2/loadTime;
		GameObject.Find("LoadingFront").GetComponent<Animator>().speed = animationShow;
		GameObject.Find("LoadingFront").GetComponent<Animator>().enabled = true;
		doLoadingCount ();
		// With loadTime 0 no repeating count is scheduled, and the ad or Next is handled here
		// instead.
		if (loadTime == 0) {
			if (MyAdsManager.GetNumAdsShow () < 4) {
				if (MyAdsManager.interstitial.IsLoaded ()) {
					CancelInvoke ();
					MyAdsManager.ShowInterStitial ();
				} else {
					Next();
				}
			} else {
				Next();
			}
		} else {
			InvokeRepeating ("doLoadingCount", 1, 1);
		}
	}
	private void docase3(){
		GameObject.Find ("Canvas").SetActive (false);
		if (MyAdsManager.GetNumAdsShow () < 4) {
			if (MyAdsManager.interstitial.IsLoaded ()) {
				MyAdsManager.ShowInterStitial ();
			} else {
			}
		} else {
		}
		Next ();
	}
	void ShowInterStitial()
	{
		if ( MyAdsManager.GetNumAdsShow() < 4 ){
			if(MyAdsManager.interstitial.IsLoaded()){
				// Cancelling stops the repeating count so it cannot call Next again after the ad.
				CancelInvoke ();
				Next(); 
				MyAdsManager.ShowInterStitial();
			}
		}
	}

	void Update () {
	}

	private void doLoadingCount(){
		timeSpend ++;
		if (timeSpend >= loadTime) {
			Debug.Log("Done Loading");
			CancelInvoke ();
			Next();
		}
		// Checked after the load check on each tick, so with showTime 2 and loadTime 5 a ready ad
		// ends the wait at tick 2.
		if (timeSpend >= showTime) {
			ShowInterStitial();
		}
	}


	// Next scene
	public void Next(){		
		// Each branch reads the Scene value saved by the level buttons; a value matching no branch
		// loads nothing.
		if (PlayerPrefs.GetInt ("Scene") == 0) {  // man list game
			Application.LoadLevel("SelectScreen");
		}else if (PlayerPrefs.GetInt ("Scene") == 1) { // level 1
			Application.LoadLevel("Play1");
		}else if (PlayerPrefs.GetInt ("Scene") == 2) { // level 2
			Application.LoadLevel("Play2");
		}else if (PlayerPrefs.GetInt ("Scene") == 4) { // level 4
			Application.LoadLevel("Play4");
		}else if (PlayerPrefs.GetInt ("Scene") == 5) { // level 5
			Application.LoadLevel("Play5");
		}else if (PlayerPrefs.GetInt ("Scene") == 6) { // level 6
			Application.LoadLevel("Man6");
		}else if (PlayerPrefs.GetInt ("Scene") == 31) { // level 31
			Application.LoadLevel("Play3a");
		}else if (PlayerPrefs.GetInt ("Scene") == 32) { // level 32
			Application.LoadLevel("Play3b");
		}else if (PlayerPrefs.GetInt ("Scene") == 33) { // level 33
			Application.LoadLevel("Play3c");
		}else if (PlayerPrefs.GetInt ("Scene") == 34) { // level 34
			Application.LoadLevel("Play3d");
		}else if (PlayerPrefs.GetInt ("Scene") == 35) { // level 35
			Application.LoadLevel("Play3e");
		}
	}
	// func Ondestroy
	void OnDestroy(){
	}

}
