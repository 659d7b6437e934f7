/*
 * Two input helpers. ActiveHelp1 shows a hint object while its collider is pressed and hides every
 * hint on release. CheckThuoc2 watches its trigger for seven objects named vetthuong2_1 to
 * vetthuong2_7. Each contact destroys the matching hint, untags and disables that object, calls
 * Activeeff and Clean on it, and then counts the objects still tagged vetthuong2_3d. When none
 * remain, it plays a sound, stops the parent's dragging, sends the parent back, activates the next
 * control and destroys itself.
 */
using UnityEngine;

public class ActiveHelp1 : MonoBehaviour
{
	public GameObject Help1;
	public GameObject Help2;
	public GameObject Help3;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	/// <summary>
	/// Returns early while Time.timeScale is zero, so no click sound or hint appears while game
	/// time is stopped.
	/// </summary>
	void OnMouseDown()
	{       
		if (Time.timeScale == 0)
			return;
		GameObject.Find ("Background").GetComponent<SoundInGame> ().PlayAudioClick ();
        // The else-if chain shows only the first assigned hint. Help2 appears only when Help1 is
        // unassigned or destroyed, because Unity's equality treats a destroyed object as null.
        if (Help1 != null)
        {
            Help1.SetActive(true);       
        }
        else if (Help2 != null)
        {
            Help2.SetActive(true);        
        }
        else if (Help3 != null)
        {
            Help3.SetActive(true);     
        }
	    
        
	}
	/// <summary>
	/// Release has no timeScale check and hides every assigned hint, so a hint shown before time
	/// stopped still disappears.
	/// </summary>
	void OnMouseUp()
	{
        if (Help1 != null)
        {
            Help1.SetActive(false);
        }
        if (Help2 != null)
        {
            Help2.SetActive(false);
        }
        if (Help3 != null)
        {
            Help3.SetActive(false);
        }
	}
	// Update is called once per frame
	void Update ()
	{
	
	
	}
}

public class CheckThuoc2 : MonoBehaviour
{
	public GameObject Help1;
	public GameObject Help2;
	public GameObject Help3;
	public GameObject Help4;
	public GameObject Help5;
	public GameObject Help6;
	public GameObject Help7;
	public GameObject parent;
	public ActiveToPlay NextControl;
	
	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}
	/// <summary>
	/// The count runs after OnTriggerEnter2D has untagged the touched object, so that object is
	/// excluded. For example, with seven tagged objects at the start, the seventh contact leaves
	/// zero and finishes the step.
	/// </summary>
	void CheckFinish ()
	{
		if (GameObject.FindGameObjectsWithTag ("vetthuong2_3d").Length == 0) {
			GameObject.Find ("BG").GetComponent<Soundeff3d> ().PlayAudio1BabyHappy ();
			parent.GetComponent<DrapItem> ().StopMove ();
			parent.GetComponent<TweenManager> ().MoveToPositionDefault (false);
			NextControl.Active ();
			// Destroy takes effect at the end of the frame, so the calls above complete before
			// this component goes away.
			Destroy (gameObject);
		}
	}
	
	/// <summary>
	/// Each branch pairs vetthuong2_N with HelpN. Disabling the touched collider and clearing its
	/// tag keeps a second contact from repeating the work or being counted as remaining.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.name == "vetthuong2_1") {
			Destroy (Help1);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_2") {
			Destroy (Help2);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_3") {
			Destroy (Help3);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_4") {
			Destroy (Help4);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_5") {
			Destroy (Help5);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_6") {
			Destroy (Help6);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		} else if (other.gameObject.name == "vetthuong2_7") {
			Destroy (Help7);
			parent.GetComponent<ShowHelpThuoc2> ().ShowHelp ();
			other.gameObject.tag = "Untagged";
			other.collider2D.enabled = false;
			other.gameObject.GetComponent<Vetthuong1Active> ().Activeeff ();
			other.gameObject.GetComponent<Vetthuong1Active> ().Clean ();
			CheckFinish ();
		}
	}
}
