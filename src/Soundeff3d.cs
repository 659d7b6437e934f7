/*
 * At start, if "IsSound" is 0, plays the opening clip a. On request it plays the laumui, cry,
 * babyHappy and great clips on the same AudioSource, each only when sound is on.
 */
using UnityEngine;

public class Soundeff3d : MonoBehaviour {

	public AudioClip a;
	public AudioClip babyHappy;
	public AudioClip babyCry;
	public AudioClip great;
	public AudioClip laumui;
	
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// The opening clip keeps the AudioSource's own loop setting.
			audio.clip =a;
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlayAudioLaumui()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =laumui;
			audio.loop = false;
			audio.Play();
		}
	}
	
	public void PlayaudioBabycry()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = babyCry;
			// The cry loops until StopAudio; Kimtiem_3d stops it two seconds after starting it.
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayAudio1BabyHappy()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = babyHappy;
			audio.loop = false;
			audio.Play();
		}
	}
	
	public void PlayAudioGreat()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = great;
			audio.loop = false;
			audio.Play();
		}
	}
	
	public void StopAudio()
	{
		audio.Stop();
	}
}
