using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// The vehicle on the level map. Each move tweens it to that level's stop and ends before
/// ActiveButton loads the level (1, 1.1, 1.5 and 3 s).
/// </summary>
public class XePosition : MonoBehaviour {
	public Vector3 posLevel1;
	public Vector3 posLevel2;
	public Vector3 posLevel3;
	public Vector3 posLevel4;

	public void Move1(){
		MoveTo (posLevel1, 0.9f);
	}
	public void Move1To2(){
		MoveTo (posLevel2, 1f);
	}
	public void Move1To3(){
		MoveTo (posLevel3, 1.4f);
	}
	public void Move1To4(){
		MoveTo (posLevel4, 2.8f);
	}

	void MoveTo(Vector3 stop, float time){
		TweenParms tweenParms = new TweenParms ();
		tweenParms.Prop ("position", stop);
		HOTween.To (transform, time, tweenParms);
	}
}
