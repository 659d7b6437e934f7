using UnityEngine;

/// <summary>
/// Only passes control on, probably from an animation event.
/// </summary>
public class Num_3e : MonoBehaviour {

	public ActiveToPlay NextControl;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void NextItem()
	{
	
		NextControl.Active();
	}
}
