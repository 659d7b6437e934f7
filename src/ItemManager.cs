/*
 * Each Change cycles an item through the sprites in img. On the first Change of an item marked
 * isEnd, it hides the banner and shows two menus if the ad connection reports connected. The items
 * "Quanao" and "Quanaotoanthan" hide each other, and "Mu" has an extra hidden step in its cycle.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour 
{
	public Sprite[] img;
	/// <summary>
	/// One-based: 0 means no sprite chosen yet, and img[index-1] is the sprite shown.
	/// </summary>
	int index=0;
	public GameObject menu1;
	public GameObject menu2;
	public bool isEnd;
	TestConnect Connect;
	bool showEndOnce = true;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void Change()
	{
		if(isEnd && showEndOnce)
		{
			// Cleared before the connection check, so the menus get only one chance even when not
			// connected.
			showEndOnce=false;
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if(Connect.Connected){
				MyAdsManager.HideBanner();
				GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner=false;
				menu1.SetActive(true);
				menu2.SetActive(true);
			}
		}
		
		// The end check above still runs while paused; only the sprite change is skipped.
		if (Time.timeScale == 0)
			return;
		
		gameObject.SetActive(true);
		
		
		if(this.gameObject.name=="Quanao")
		{
			if(GameObject.Find("Quanaotoanthan")!=null)
				GameObject.Find("Quanaotoanthan").gameObject.SetActive(false);
		}
		else if(this.gameObject.name =="Quanaotoanthan")
		{
			if(GameObject.Find("Quanao")!=null)
				GameObject.Find("Quanao").gameObject.SetActive(false);
		}
		
		// With 3 sprites, Mu goes 1, 2, 3 showing each sprite, then reaches 4 (Length+1), resets
		// to 0 and hides itself. The next call shows sprite 1 again.
		if(this.gameObject.name=="Mu")
		{
			if(index <=img.Length){
				index+=1;
			}
			
			if(index == img.Length+1)
			{
				index=0;
				this.gameObject.SetActive(false);
			}
			else
			{
				GetComponent<SpriteRenderer>().sprite = img[index-1];
			}
		}
		else
		{
			// Other items wrap from the last sprite back to index 1 and are never hidden here.
			if(index < img.Length){
				index+=1;
			}
			else
			{
				index=1;
			}
			
			GetComponent<SpriteRenderer>().sprite = img[index-1];
		}
	}
}
