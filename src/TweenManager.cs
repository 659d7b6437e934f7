using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// Dat vao object nao se di chuyen con object do
/// </summary>
public class TweenManager : MonoBehaviour {

	public Vector3 posNew;
	Vector3 posDf;
	bool destroy;
	// Use this for initialization
	void Awake () {
		// The home position is taken in Awake, before any tween can move the object.
		posDf = transform.position;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Tweens to posNew over one second.
	/// </summary>
	public void MoveToNewPosition(){
		TweenParms tweenParms = new TweenParms();
		tweenParms.Prop ("position",posNew);
		HOTween.To (transform, 1, tweenParms);
		
	}
	/// <summary>
	/// A des of true destroys the object once the one-second return tween completes.
	/// </summary>
	public void MoveToPositionDefault(bool des){
		destroy = des;
		TweenParms tweenParms = new TweenParms();
		tweenParms.Prop ("position",posDf);
		HOTween.To (transform, 1, tweenParms).ApplyCallback(CallbackType.OnComplete, Kill);
	}
	
	void Kill(){
		if (destroy) {
			Destroy (gameObject);
			}
	}
	
	public void SetPositionDefault(){
		transform.position = posDf;
	}
}
