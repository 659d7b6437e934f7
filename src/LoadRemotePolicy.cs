using UnityEngine;

/// <summary>
/// Policy values on the LoadAdsApp object: the loading screen's timing and case, and whether the
/// privacy button and the policy popup show.
/// </summary>
public class LoadRemotePolicy : MonoBehaviour {
	public enum ParentsControl {
		Off,
		On
	}
	public int loadTime = 5;
	public int showTime = 2;
	public int caseToUse = 2;
	public ParentsControl BtPrivacyShow;
	public ParentsControl PolicyShow;
}
