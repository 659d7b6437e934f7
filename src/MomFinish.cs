/*
 * MoveToNewPosition tweens this object to a fixed world position over two seconds, then saves
 * level 3 as unlocked, stores 3 as the Scene value and loads the selection screen.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;

public class MomFinish : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
    }
	
	// Update is called once per frame
	void Update () {
	
     }
	
     public void MoveToNewPosition()
     {
         TweenParms tweenParms = new TweenParms();
         tweenParms.Prop("position", new Vector3(4f,-0.4f,1));
         HOTween.To(this.transform , 2f ,tweenParms)
          .ApplyCallback(CallbackType.OnComplete, NextScreen);   
      }  
    	
	 private void NextScreen()
     {		
         PlayerPrefs.SetInt("UnlockLevel3", 1);
         PlayerPrefs.SetInt("Scene",3);
         Application.LoadLevel("SelectScreen");
     }
     	
}
