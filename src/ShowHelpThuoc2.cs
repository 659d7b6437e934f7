/*
 * A press-and-hold hint. Pressing plays a click and shows the first help object that still exists,
 * and releasing hides all of them. Destroyed objects compare equal to null in Unity, so the press
 * moves on to the next one.
 */
using UnityEngine;

public class ShowHelpThuoc2 : MonoBehaviour {

	public GameObject Help1;
	public GameObject Help2;
	public GameObject Help3;
	public GameObject Help4;
	public GameObject Help5;
	public GameObject Help6;
	public GameObject Help7;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void ShowHelp()
	{
		// The else-if chain shows only one hint, the first non-null field in order from Help1 to
		// Help7.
		if(Help1!=null)
			Help1.SetActive(true);
		else if(Help2!=null)
			Help2.SetActive(true);
		else if(Help3!=null)
			Help3.SetActive(true);
		else if(Help4!=null)
			Help4.SetActive(true);
		else if(Help5!=null)
			Help5.SetActive(true);
		else if(Help6!=null)
			Help6.SetActive(true);
		else if(Help7!=null)
			Help7.SetActive(true);
	}
	
	void OnMouseDown()
	{
		if (Time.timeScale == 0)
			return;
		
		GameObject.Find("Background").GetComponent<SoundInGame>().PlayAudioClick();
		ShowHelp();
	}
	
	/// <summary>
	/// There is no pause check here, so a hint shown before a pause still hides on release.
	/// </summary>
	void OnMouseUp()
	{
		if(Help1!=null)
			Help1.SetActive(false);
		if(Help2!=null)
			Help2.SetActive(false);
		if(Help3!=null)
			Help3.SetActive(false);
		if(Help4!=null)
			Help4.SetActive(false);
		if(Help5!=null)
			Help5.SetActive(false);
		if(Help6!=null)
			Help6.SetActive(false);
		if(Help7!=null)
			Help7.SetActive(false);
	}
}
