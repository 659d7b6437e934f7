using UnityEngine;

/// <summary>
/// Sounds of the dress-up scenes, played on the object's one AudioSource.
/// </summary>
public class Soundeff4 : MonoBehaviour {
	public AudioClip star;
	public AudioClip eff;

	public void PlayAudioStar()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = star;
			audio.Play();
		}
	}

	public void PlayAudioEff()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			audio.clip = eff;
			audio.Play();
		}
	}
}
