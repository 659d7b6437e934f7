/*
 * A sound toggle button. At start it shows the music or no-music sprite from "IsSound". A click
 * flips the preference between 0 (on) and 1 (off), swaps the sprite, and stops or restarts the
 * background music on "Background".
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {


	public Sprite sprite_music;
	public Sprite sprite_nomusic;
	
	private SpriteRenderer render;
	
	void Start () 
	{
		// render is cached here, and Setting relies on it, so Start must run before the first
		// click.
		render = GetComponent<SpriteRenderer>();
		if(PlayerPrefs.GetInt("IsSound")==0)
		{	
			render.sprite = sprite_music;
		}else{
			render.sprite = sprite_nomusic;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUpAsButton()
	{
		if (Time.timeScale == 0)
			return;
		
		// The click sound is requested before Setting flips the preference.
		GameObject.Find("Background").GetComponent<SoundInGame>().PlayAudioClick();
		Setting();
	}
	
	void Setting()
	{	
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			render.sprite=sprite_nomusic;
			PlayerPrefs.SetInt("IsSound",1);
			GameObject.Find("Background").GetComponent<SoundInGame>().TurnoffSoundBG();
		}
		else
		{
			render.sprite=sprite_music;
			PlayerPrefs.SetInt("IsSound",0);
			GameObject.Find("Background").GetComponent<SoundInGame>().PlayAudioBG();
		}
	}
}
