/*
 * Keeps one AudioSource per effect. At start it plays the optional intro and, unless
 * playaudioFirstItem is set, schedules PlayAudio1 two seconds later to play narration and activate
 * FirstControl. Each Play method checks that "IsSound" is 0, and neither stop method checks it.
 */
using UnityEngine;

public class Soundeff : MonoBehaviour {
	
	public AudioSource audio_begin;
	
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	public AudioSource audio5;
	public AudioSource audioMaynghenhac;
	public AudioSource audioeat;
	public GameObject FirstControl;
	public bool playaudioFirstItem;
	
	// Use this for initialization
	void Start () 
	{
		// The null check lets audio_begin be left unassigned.
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_begin != null)
			audio_begin.Play();
		
		// When playaudioFirstItem is true nothing is scheduled here, and PlayAudio1 no longer
		// activates FirstControl.
		if(playaudioFirstItem == false)
			Invoke("PlayAudio1",2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayMaynghenhac()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audioMaynghenhac.Play();
	}
	
	public void StopMaynghenhac()
	{
		audioMaynghenhac.Stop();
	}
	
	public void PlayAudio1()
	{
		
		if(PlayerPrefs.GetInt("IsSound")==0)
			audio1.Play();
		
		// The activation is outside the sound check, so the game proceeds with sound off too.
		if(playaudioFirstItem == false)
			FirstControl.GetComponent<ActiveToPlay>().Active();
	}
	
	public void PlayAudio2()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audio2.Play();
	}
	
	public void PlayAudio3()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audio3.Play();
	}
	
	public void PlayAudio4()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audio4.Play();
	}
	
	public void PlayAudio5()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audio5.Play();
	}
	
	public void PlayAudioEat()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
			audioeat.Play();
	}
	
	public void TurnoffAudioEat()
	{
		audioeat.Stop();
	}
}
