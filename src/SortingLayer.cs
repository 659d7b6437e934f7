using UnityEngine;

public class SortingLayer : MonoBehaviour {
	public int layer;
	// Use this for initialization
	void Awake () {
		// Set in Awake so the draw order is in place before any Start runs.
		renderer.sortingOrder = layer;
	}
	
	void Start () {
	
	}

	void Update () {
	
	}
}
