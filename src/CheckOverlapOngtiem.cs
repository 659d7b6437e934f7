using UnityEngine;

public class CheckOverlapOngtiem : MonoBehaviour {
	public string nameTarget;
	public DrapItem myControl;
	public GameObject eff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (Time.timeScale == 0) {
			return;
		}
		// A hit on the named target stops the drag, shows the effect and removes the dragged item.
		if (other.gameObject.name == nameTarget) {
			myControl.StopMove();
			eff.SetActive(true);
			Destroy(myControl.gameObject);
		
			
		}
		
		
	}
}
