/*
 * At start, if sound is on, plays clip a. On request it swaps in the sleep, luclac, cry, drink,
 * happy and great clips on one AudioSource, each gated on "IsSound" being 0. The sleep, luclac,
 * cry and drink clips loop until StopAudio or another clip replaces them, and the happy and great
 * clips play once.
 */
using UnityEngine;

public class Soundeff3e : MonoBehaviour {

	public AudioClip a;
	public AudioClip babyHappy;
	public AudioClip babydrink;
	public AudioClip babycry;
	public AudioClip great;
	public AudioClip luclac;
	public AudioClip sleep;
	
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =a;
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void PlayaudioSleep()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = sleep;
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayaudioLuclac()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =luclac;
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayaudioCry()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = babycry;
			audio.loop =true;
			audio.Play();
		}
	}

	public void PlayaudioDrink()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =babydrink;
			audio.loop =true;
			audio.Play();
		}
	}
	
	public void PlayAudioBabyHappy()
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
	
	/// <summary>
	/// Bongbay_3e and Milk_3e call this to end their looping clips after their timed delays.
	/// </summary>
	public void StopAudio()
	{
		audio.Stop();
	}
}
