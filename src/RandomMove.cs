/*
 * Shifts the object each frame by a random offset of up to 0.03 units per axis, except while
 * timeScale is zero.
 */
using UnityEngine;

public class RandomMove : MonoBehaviour
{
    
	void Start ()
	{
	
	
	}

	
	void Update ()
	{
		if (Time.timeScale == 0)
			return;
		transform.Translate (new Vector3 (Random.Range (-0.03f, 0.03f), Random.Range (-0.03f, 0.03f), 0));
	
	}
}
