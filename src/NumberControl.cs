/*
 * Handles taps on a chain of number objects linked through NextNumber. A tap disables this
 * object's collider and enables the next one's collider and animator. An IsNumber1 object needs
 * two taps: the first shows NumberCall1 and the second shows NumberCall2 before moving on. An
 * IsNumberCall object ends the chain with particles and sounds, and six seconds later it sends the
 * phone home and moves Mom.
 */
using UnityEngine;

public class NumberControl : MonoBehaviour {
	public GameObject NumberCall1;
	public GameObject NumberCall2;
	public GameObject NextNumber;
	public bool IsNumber1;
	public bool IsNumberCall;
	public GameObject particle;
	public GameObject BtNext;
	public GameObject phone;
	public GameObject Mom;

	private bool called;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void Active(){
		collider2D.enabled = true;
		GetComponent<Animator> ().enabled = true;
	}

	void MovePhone(){
		phone.GetComponent<TweenManager> ().MoveToPositionDefault (true);
		Mom.GetComponent<MomFinish> ().MoveToNewPosition ();
	}
	void OnMouseDown(){
		if (Time.timeScale == 0) {
			return;
		}
		if (IsNumberCall) {
			collider2D.enabled = false;
			Instantiate(particle);
			GameObject.Find ("BG").GetComponent<SoundInGame> ().PlayAudioFinishScreen ();
			GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio1();
			Invoke("MovePhone" , 6f);
		} else {
			if(!IsNumber1){
				GetComponent<Animator>().SetInteger("state" , 1);
				collider2D.enabled = false;
				NumberCall1.SetActive(true);
				NextNumber.GetComponent<NumberControl>().Active();
				GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio2();
			}else{
			
				GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio3();
				// called records that this object has already had its first tap.
				if(!called){
					NumberCall1.SetActive(true);
					called = true;
				}else{
					GetComponent<Animator>().SetInteger("state" , 1);
					collider2D.enabled = false;
					NumberCall2.SetActive(true);
					NextNumber.GetComponent<NumberControl>().Active();
				
				}
			}

		}


	}
}
