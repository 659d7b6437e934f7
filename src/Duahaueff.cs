/*
 * PlayAnimation plays an eating sound and shrinks this object to zero scale over three seconds;
 * when done it stops that sound, plays another, spawns particles, activates the next step and
 * destroys itself.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;


public class Duahaueff : MonoBehaviour {
	public ActiveToPlay nextControl;
	public GameObject particles;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void PlayAnimation()
	{
		GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudioEat();
		TweenParms tweenParms = new TweenParms();
		tweenParms.Prop("localScale", Vector3.zero);
		HOTween.To(this.transform , 3 ,tweenParms)
			.ApplyCallback(CallbackType.OnComplete, ActiveNextControl);         
	}
	void ActiveNextControl()
	{
		GameObject.Find ("BG").GetComponent<Soundeff> ().TurnoffAudioEat();
		GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio4 ();
		Instantiate (particles);
		nextControl.Active ();
		Destroy (gameObject);
	}
} 
