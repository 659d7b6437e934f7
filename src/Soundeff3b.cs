/*
 * Plays one clip at a time on this object's AudioSource, each only when "IsSound" is 0. Only
 * PlayAudioBabycry and PlayAudioC set loop. The clock, happy, monitor, A and B clips therefore
 * keep whatever loop value was last set; after the cry, they loop until PlayAudioC sets loop false
 * again.
 */
using UnityEngine;

public class Soundeff3b : MonoBehaviour {
	public AudioClip A;
	public AudioClip B;
	public AudioClip C;
	public AudioClip Monitor;
	public AudioClip Babycry;
	public AudioClip BabyHappy;
	public AudioClip clock;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void StopAudio()
	{
		// Stopping leaves the loop flag as it was for the next clip.
		audio.Stop();
	}
	
	public void PlayAudioClock()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = clock;
			audio.Play();
		}
	}
	
	public void PlayAudioBabyHappy()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = BabyHappy;
			audio.Play();
		}
	}
	
	public void PlayAudioBabycry()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = Babycry;
			audio.loop = true;
			audio.Play();
		}
	}
	
	public void PlayAudioMonitor()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = Monitor;
			audio.Play();
		}
	}
	
	public void PlayAudioA()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = A;
			audio.Play();
		}
	}
	
	public void PlayAudioB()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = B;
			audio.Play();
		}
	}
	
	public void PlayAudioC()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = C;
			audio.loop = false;
			audio.Play();
		}
	}
}
