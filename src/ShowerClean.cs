/*
 * Cleans four vetbanN objects with a held shower trigger. While overlapping one, that object and
 * its paired botN shrink on each stay callback. When the bot gets small enough, both are destroyed
 * and that pair's flag is set. Once all four flags are set, the parent stops dragging, its
 * animator and collider change, it returns to its default position, the water effect shows and the
 * next control activates.
 */
using UnityEngine;

public class ShowerClean : MonoBehaviour {
	public GameObject bot1;
	public GameObject bot2;
	public GameObject bot3;
	public GameObject bot4;
	public GameObject parent;
	public ActiveToPlay NextControl;
	
	/// <summary>
	/// There is one flag per vetban and bot pair. Pairs can finish in any order, and CheckFinish
	/// acts only once all four flags are true.
	/// </summary>
	bool FinishAction1;
	bool FinishAction2;
	bool FinishAction3;
	bool FinishAction4;
	public GameObject effWater;
	void CheckFinish(){
		if(FinishAction1 && FinishAction2 && FinishAction3 && FinishAction4){
			GameObject.Find ("BG").GetComponent<Soundeff3c> ().PlayAudio1BabyHappy ();
			NextControl.Active();
			parent.GetComponent<DrapItem>().StopMove();
			parent.GetComponent<Animator>().SetInteger("state",1);
			parent.collider2D.enabled = false;
			parent.GetComponent<TweenManager>().MoveToPositionDefault(false);

			effWater.SetActive(true);
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.name == "vetban1"){
			// Both axes are set from the x scale, so a non-uniform scale becomes uniform. From a
			// scale of 1, each callback removes 0.05, so about sixteen callbacks reach the 0.2
			// threshold.
			other.gameObject.transform.localScale = new Vector3(other.gameObject.transform.localScale.x - 0.05f,other.gameObject.transform.localScale.x - 0.05f,1f);
			bot1.gameObject.transform.localScale = new Vector3(bot1.gameObject.transform.localScale.x - 0.05f,bot1.gameObject.transform.localScale.x - 0.05f,1f);
			// Only the bot's scale decides completion. The vetban object is destroyed with it
			// whatever its own size.
			if(bot1.gameObject.transform.localScale.y <= 0.2f){
				FinishAction1 = true;
				Destroy(bot1.gameObject);
				Destroy(other.gameObject);
				CheckFinish();
			}
		}else if(other.gameObject.name == "vetban2"){
			other.gameObject.transform.localScale = new Vector3(other.gameObject.transform.localScale.x - 0.05f,other.gameObject.transform.localScale.x - 0.05f,1f);
			bot2.gameObject.transform.localScale = new Vector3(bot2.gameObject.transform.localScale.x - 0.05f,bot2.gameObject.transform.localScale.x - 0.05f,1f);
			if(bot2.gameObject.transform.localScale.y <= 0.2f){
				FinishAction2 = true;
				Destroy(bot2.gameObject);
				Destroy(other.gameObject);
				CheckFinish();
			}
		}else if(other.gameObject.name == "vetban3"){
			other.gameObject.transform.localScale = new Vector3(other.gameObject.transform.localScale.x - 0.05f,other.gameObject.transform.localScale.x - 0.05f,1f);
			bot3.gameObject.transform.localScale = new Vector3(bot3.gameObject.transform.localScale.x - 0.05f,bot3.gameObject.transform.localScale.x - 0.05f,1f);
			if(bot3.gameObject.transform.localScale.y <= 0.2f){
				FinishAction3 = true;
				Destroy(bot3.gameObject);
				Destroy(other.gameObject);
				CheckFinish();
			}
		}else if(other.gameObject.name == "vetban4"){
			other.gameObject.transform.localScale = new Vector3(other.gameObject.transform.localScale.x - 0.05f,other.gameObject.transform.localScale.x - 0.05f,1f);
			bot4.gameObject.transform.localScale = new Vector3(bot4.gameObject.transform.localScale.x - 0.05f,bot4.gameObject.transform.localScale.x - 0.05f,1f);
			if(bot4.gameObject.transform.localScale.y <= 0.2f){
				FinishAction4 = true;
				Destroy(bot4.gameObject);
				Destroy(other.gameObject);
				CheckFinish();
			}
		}
	}
}
