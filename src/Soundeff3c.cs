/*
 * At start, if sound is on, plays clip a and schedules clip b 2.5 seconds later. Other methods
 * swap the launguoi, xanuoc, babyHappy and great clips onto the same AudioSource.
 */
using UnityEngine;

public class Soundeff3c : MonoBehaviour {
	
	public AudioClip a;
	public AudioClip b;
	public AudioClip babyHappy;
	public AudioClip xanuoc;
	public AudioClip great;
	public AudioClip launguoi;

	
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =a;
			audio.Play();
			
			// This is scheduled only if sound was on at start, and PlayAudio1 checks again, so
			// turning sound off within 2.5 seconds skips clip b.
			Invoke("PlayAudio1",2.5f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlayAudio1()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// Clip b does not set loop, so it uses whatever loop value the AudioSource has.
			audio.clip =b;
			audio.Play();
		}
	}
	
	public void PlayaudioLaunguoi()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =launguoi;
			// launguoi and xanuoc loop until StopAudio, or until the happy or great clip replaces
			// them and sets loop false.
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayaudioXanuoc()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =xanuoc;
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayAudio1BabyHappy()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =babyHappy;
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
