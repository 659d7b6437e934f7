using UnityEngine;

/// <summary>
/// Tells whether the device has a network; Connected is kept up to date every frame.
/// </summary>
public class TestConnect : MonoBehaviour {
	public bool Connected;

	void Update () {
		Connected = InternetConnect ();
	}

	public bool InternetConnect(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
