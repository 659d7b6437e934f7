using UnityEngine;

public class Thuockemeff : MonoBehaviour {
	public GameObject thuoceff;
	public GameObject thuoc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the medicine effect.
	/// </summary>
	void VisibleThuoc(){
		thuoceff.SetActive (true);
	}
	/// <summary>
	/// Hides the effect and hands control to the DrapThuoc item.
	/// </summary>
	void ActiveNextControl(){
		thuoceff.SetActive (false);
		thuoc.GetComponent<DrapThuoc> ().ActiveObject ();

	}

}
