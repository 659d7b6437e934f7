using UnityEngine;

/// <summary>
/// Holds the level map's Press flag: set once a level button has been clicked.
/// </summary>
public class CheckPress : MonoBehaviour {
	public bool Press;
}
