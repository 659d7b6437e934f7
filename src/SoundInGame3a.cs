/*
 * Plays single clips on this object's AudioSource only when "IsSound" is 0, the value SoundSetting
 * uses for sound on. Each call replaces the clip that was playing. The heartbeat and monitor clips
 * loop until StopAudio or another clip replaces them.
 */
using UnityEngine;

public class SoundInGame3a : MonoBehaviour {
	
	public AudioClip audio_Button;
	public AudioClip audio_Nhiptim;
	public AudioClip audio_Monitor;
	public AudioClip audio_momHappy;
	public AudioClip great;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void PlayAudioClick()
	{	
		// GetInt returns 0 for a missing key, so sound counts as on until the player turns it off.
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = audio_Button;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioNhiptim()
	{	
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// Only this method stops before swapping clips, but Play with a new clip starts it
			// from the beginning either way.
			audio.Stop();
			audio.clip = audio_Nhiptim;
			audio.loop = true;
			audio.Play();
		}
	}
	
	public void PlayAudioMonitor()
	{	
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = audio_Monitor;
			audio.loop = true;
			audio.Play();
		}
	}
	
	public void PlayAudioMomHappy()
	{	
		if(PlayerPrefs.GetInt("IsSound")==0)
		{	
			audio.clip = audio_momHappy;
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
	
	/// <summary>
	/// Stops regardless of the sound setting.
	/// </summary>
	public void StopAudio()
	{
		audio.Stop();
	}
	
}
