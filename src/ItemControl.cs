/*
 * Makes an item clickable. Its sprite shows only while hovered. A click plays a star sound,
 * sometimes an extra sound, spawns particles and asks the linked ItemManager to change sprite.
 */
using UnityEngine;

public class ItemControl : MonoBehaviour {

	public GameObject OJControl;
	public GameObject particles;
	public bool IsMom;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnMouseEnter()
	{
		GetComponent<SpriteRenderer>().enabled=true;
	}
	
	void OnMouseExit()
	{
		GetComponent<SpriteRenderer>().enabled=false;
	}
	
	void OnMouseUpAsButton()
	{
		// Clicks are ignored while the game is paused with timeScale 0.
		if (Time.timeScale == 0)
			return;
		
		GameObject.Find("BG").GetComponent<Soundeff4>().PlayAudioStar();
		
		// Range on ints excludes the upper bound, so r is 0, 1 or 2 and the extra sound plays
		// about one click in three.
		int r = Random.Range(0,3);
		if(r==2)
		{
			GameObject.Find("BG").GetComponent<Soundeff4>().PlayAudioEff();
		}
		
		Instantiate(particles);
		OJControl.GetComponent<ItemManager>().Change();
	}
}
