using UnityEngine;

/// <summary>
/// Shows or hides the privacy button and the policy popup from the remote policy, and keeps the
/// button in step with connectivity.
/// </summary>
public class RemoteControlPolicy : MonoBehaviour {
	private LoadRemotePolicy RemoteCtrl;
	private TestConnect TestConnect;
	public GameObject BtPrivacy;
	public GameObject PopUpPolicy_destroy;
	public GameObject PopUpPolicy2_dontDestroy;
	void Awake()
	{
		if (GameObject.Find ("LoadAdsApp") != null) {
			RemoteCtrl = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy>();
			TestConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect>();
		}
		// Without "LoadAdsApp" there is no policy to follow: the scene's buttons stay as they are.
		if (RemoteCtrl == null) {
			enabled = false;
			return;
		}
		if (RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off) {
			BtPrivacy.SetActive(false);
		} else {
			BtPrivacy.SetActive(true);
		}
		if (RemoteCtrl.PolicyShow == LoadRemotePolicy.ParentsControl.Off) {
			//0 is off
			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive (false);
			}
		} else {
			//1 is on
			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive (true);
			}
		}
	}
	// Use this for initialization
	void Start () {

	}
	void ShowPopup()
	{
		PopUpPolicy2_dontDestroy.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		//can not connect internet
		if (!TestConnect.InternetConnect () || !TestConnect.Connected) {
			//check and update
			if(BtPrivacy.activeInHierarchy)
			{
				BtPrivacy.SetActive(false);
			}
		}
		//load done & connected
		if (TestConnect.Connected) {
			// Only switches when the state differs, so SetActive is not called every frame.
			if(RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.On && !BtPrivacy.activeInHierarchy)
			{
				BtPrivacy.SetActive(true);
			}
			else if(RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off && BtPrivacy.activeInHierarchy)
			{
				BtPrivacy.SetActive(false);
			}
		}
	}
}
