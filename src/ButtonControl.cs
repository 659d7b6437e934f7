using UnityEngine;

/// <summary>
/// Generic button: calls the method named in MethodCallback on this object, either at once or after
/// its press animation.
/// </summary>
public class ButtonControl : MonoBehaviour {
	public string MethodCallback; //read methods name
	public bool PlayAnimationWhenPress=false;
	private Animator ani;
	public bool ScaleAwake;
	// Use this for initialization
	void Awake () {	
		ani = GetComponent<Animator> ();
		if (ScaleAwake) {
			// State 2 plays the opening scale animation.
			ani.SetInteger ("state", 2);
		}
	}
	
	void Start () {

	}
	
	void Update () {
	
	}
	void OnMouseUpAsButton() {
		if (Time.timeScale == 0) {
			return; //To stop process mouse press when pause game
		}
		if(PlayAnimationWhenPress)
		{
			// The callback is deferred; CallBackMethod is expected to run from the animation when
			// state 1 ends.
			ani.SetInteger("state",1);
		}else{
			// SendMessage needs a receiver with this name on the object, or Unity logs an error.
			SendMessage (MethodCallback);
		}
	}
	private void CallBackMethod() {
		SendMessage (MethodCallback);
		ani.SetInteger("state",0);
	}
	//In this section, declare all callback func
	private void HideBanner() {
		MyAdsManager.HideBanner ();
	}
	public void NextScreen() {
		// Scene 0 makes the loading screen open SelectScreen.
		PlayerPrefs.SetInt("Scene",0);		
		Application.LoadLevel("Loading");
	}
	private void Play() {
		HideBanner ();
        GetComponent<Animator>().SetInteger("state", 0);
		PlayerPrefs.SetInt ("CurrentLevelChoose", 1);  //read id app link level lv choose
		Application.LoadLevel("SelectScreen");
	}
	private void MoreGame() {
		MyAdsManager.ShowMoreGame();
	}

	private void Home() {
		Application.LoadLevel ("Home");
	}

	// Play choosed level
	private void PlayGame1() {
		PlayerPrefs.SetInt ("Scene", 1);  //read id app link level lv choose
		Application.LoadLevel("SelectScreen");
	}
	private void PlayGame2() {
		// Selecting a level unlocks it as well.
		PlayerPrefs.SetInt("UnlockLevel2", 1); 
		PlayerPrefs.SetInt ("Scene", 2);  //read id app link level lv choose
		Application.LoadLevel("SelectScreen");
	}
	private void PlayGame3() {
		PlayerPrefs.SetInt("UnlockLevel3", 1); 
		PlayerPrefs.SetInt ("Scene", 3);  //read id app link level lv choose
		Application.LoadLevel("SelectScreen");
	}
	private void PlayGame4() {
		PlayerPrefs.SetInt("UnlockLevel4", 1); 
		PlayerPrefs.SetInt ("Scene", 4);
		Application.LoadLevel("SelectScreen");
	}	
	private void PlayGame5() {
		PlayerPrefs.SetInt("UnlockLevel5", 1); 
		PlayerPrefs.SetInt ("Scene", 5);
		Application.LoadLevel("SelectScreen");
	}
	// lv 3 play

	private void PlayGame31() {
		PlayerPrefs.SetInt("UnlockLevel31", 1); 
		PlayerPrefs.SetInt ("Scene", 31);
		Application.LoadLevel("SelectScreen3");
	}
	private void PlayGame32() {
		PlayerPrefs.SetInt("UnlockLevel32", 1); 
		PlayerPrefs.SetInt ("Scene", 32);
		Application.LoadLevel("SelectScreen3");
	}
	private void PlayGame33() {
		PlayerPrefs.SetInt("UnlockLevel33", 1); 
		PlayerPrefs.SetInt ("Scene", 33);
		Application.LoadLevel("SelectScreen3");
	}
	private void PlayGame34() {
		PlayerPrefs.SetInt("UnlockLevel34", 1); 
		PlayerPrefs.SetInt ("Scene", 34);
		Application.LoadLevel("SelectScreen3");
	}
	private void PlayGame35() {
		PlayerPrefs.SetInt("UnlockLevel35", 1); 
		PlayerPrefs.SetInt ("Scene", 35);
		Application.LoadLevel("SelectScreen3");
	}
}
