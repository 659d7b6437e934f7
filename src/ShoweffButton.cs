using UnityEngine;

/// <summary>
/// Swaps to the pressed sprite while the pointer hovers.
/// </summary>
public class ShoweffButton : MonoBehaviour {
	
	public Sprite df;
	public Sprite press;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnMouseEnter()
	{
		GetComponent<SpriteRenderer>().sprite = press;
	}
	
	void OnMouseExit()
	{
		GetComponent<SpriteRenderer>().sprite = df;
	}
}
