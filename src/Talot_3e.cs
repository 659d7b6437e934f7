using UnityEngine;

/// <summary>
/// Disables the Animator so the fixed 1.2 by 1.3 scale stays after the animation.
/// </summary>
public class Talot_3e : MonoBehaviour {

	public ActiveToPlay NextControl;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ScaleEff()
	{
		this.GetComponent<Animator>().enabled=false;
		this.transform.localScale=new Vector3(1.2f,1.3f,1);
		NextControl.Active();
	}
}
