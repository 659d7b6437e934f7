using UnityEngine;

/// <summary>
/// Level button on the selection map: unlocked by its "UnlockLevel" pref, and on click it moves the
/// vehicle and loads the level after a delay.
/// </summary>
public class ActiveButton : MonoBehaviour {
	public CheckPress press;
	public Sprite imgBGActive;
	public int level;
	public GameObject Xe;
	public string Mess;
	private bool next;
	// Use this for initialization
	void Start () {
		
		// Level 1 is always forced unlocked before the check below.
		PlayerPrefs.SetInt ("UnlockLevel1", 1); //for test
		if (PlayerPrefs.GetInt ("UnlockLevel" + level) == 1) {
			GetComponent<SpriteRenderer> ().sprite = imgBGActive;
			// Locked buttons keep a disabled collider, so they never get mouse events.
			collider2D.enabled = true;			
		}
	}
	
	// Update is called once per frame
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

		// Press is set by the first click; a later click neither moves the vehicle nor schedules
		// another load.
		if (press.Press) {
			return;
		}
		press.Press = true;
		//music click button
		GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();

		// Nothing happens unless "CurrentLevelChoose" is 1, which the Play callback sets.
		int scene = PlayerPrefs.GetInt ("CurrentLevelChoose");
		if (scene == 1) {  //click level 1

			if (level == 1) {   // act to game 1
				Xe.GetComponent<XePosition> ().Move1 ();
				PlayerPrefs.SetInt ("Scene", 1);
				// Each delay gives the vehicle time to finish its move before the scene changes.
				Invoke ("Next", 1f);
			} else if (level == 2) { // act to game 2
				Xe.GetComponent<XePosition> ().Move1To2 ();
				PlayerPrefs.SetInt ("Scene", 2);
				Invoke ("Next", 1.1f);
			} else if (level == 3) { // to game 3
				Xe.GetComponent<XePosition> ().Move1To3 ();
				PlayerPrefs.SetInt ("Scene", 3);
				// Level 3 opens its own sub-level selection instead of the loading screen.
				Invoke ("NextToSelectLevel3", 1.5f);
			} else if (level == 4) { // to game 4
				Xe.GetComponent<XePosition> ().Move1To4 ();
				PlayerPrefs.SetInt ("Scene", 4);
				Invoke ("Next", 3f);
			}
		}
	}
	void Next() 
	{
		Application.LoadLevel ("Loading");
	}
	void NextToSelectLevel3()
	{
		Application.LoadLevel ("SelectScreen3");
	}
}
