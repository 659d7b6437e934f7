using UnityEngine;

public class Maysoi : MonoBehaviour {
	public GameObject effMaysieuam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Turns the effect on after a one-second delay.
	/// </summary>
	void TurnOnEffSieuam(){
		Invoke ("Turnon", 1);
	}
	void Turnon(){

		effMaysieuam.SetActive (true);
		}
}
