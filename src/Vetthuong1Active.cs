/*
 * After Clean, fades a wound out with its effect sprite. Each unpaused frame lowers the alpha by
 * 0.005, and both objects are destroyed at zero. From alpha 1 this takes 200 frames, about 3.3
 * seconds at 60 frames per second.
 */
using UnityEngine;

public class Vetthuong1Active : MonoBehaviour 
{
	public GameObject eff;
	bool BeginClean=false;
	
	public ActiveToPlay NextControl;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.timeScale == 0)
			return;
		
		if(BeginClean==true)
		{
			Color objectColor = this.GetComponent<SpriteRenderer>().color ;
			objectColor.a-=0.005f;
			
			this.GetComponent<SpriteRenderer>().color=objectColor;
			// The effect takes the wound's whole colour, tint included, not only its alpha.
			eff.GetComponent<SpriteRenderer>().color=objectColor;
			
			if(objectColor.a<=0)
			{
				Destroy(eff);
				Destroy(this.gameObject);
			}
		}
	}
	
	public void Activeeff()
	{
		eff.SetActive(true);
	}
	
	public void Clean()
	{
		// Disabling the collider first keeps the wound from being touched again while it fades.
		this.collider2D.enabled=false;
		BeginClean=true;
	}
}
