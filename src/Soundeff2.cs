using UnityEngine;

/// <summary>
/// Plays a, then b 2.5 seconds later on the same source unless stopAudioNext is set.
/// </summary>
public class Soundeff2 : MonoBehaviour {
	
	public AudioClip a;
	public AudioClip b;
	public bool stopAudioNext;

	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip =a;
			audio.Play();
			
			if(stopAudioNext==false)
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
			audio.clip =b;
			audio.Play();
		}
	}
}
