using UnityEngine;

public class TimeLife : MonoBehaviour {

	// Use this for initialization
	public float TimeKill;
	/// <summary>
	/// Destroys the object TimeKill seconds after Start.
	/// </summary>
	void Start () {
		Invoke ("des", TimeKill);
	}
	void des(){
		Destroy (this.gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
