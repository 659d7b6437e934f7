/*
 * Sets the main camera's aspect, makes each UI raycaster found be blocked by all object types, and
 * shows or hides the banner per EnableBanner. Escape closes the first open popup found in a fixed
 * order, and only when none is open toggles the quit dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class FullScreen : MonoBehaviour {
	// Dialog Exit Game
	public GameObject DialogQuit;

	private GraphicRaycaster[] gr;
	public bool EnableBanner = false;
	
	void Start () {
		GameObject.Find ("Main Camera").GetComponent<Camera>().aspect = 0.6f;
		// FindObjectsOfType returns only active objects, so raycasters enabled later keep their
		// setting.
		gr = FindObjectsOfType( typeof(GraphicRaycaster) ) as GraphicRaycaster[];
		if(gr != null){
			foreach (GraphicRaycaster tmp in gr){
				tmp.blockingObjects = GraphicRaycaster.BlockingObjects.All;
			}
		}
		if (EnableBanner) {
			MyAdsManager.ShowBanner ();
		} else {
			MyAdsManager.HideBanner ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Read button ESC
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			//wait to checking pop up close
			if(GameObject.Find("TermOfUse2") != null && GameObject.Find("TermOfUse2").activeSelf)
			{
				GameObject.Find("TermOfUse2").GetComponent<TermOfUse>().ClosePopup();
				return;
			}
			if(GameObject.Find("TermOfUse1") != null && GameObject.Find("TermOfUse1").activeSelf)
			{
				GameObject.Find("TermOfUse1").GetComponent<TermOfUse>().ClosePopup();
				return;
			}
			if(GameObject.Find("xmlTems") != null && GameObject.Find("xmlTems").activeSelf)
			{
				GameObject.Find("xmlTems").SetActive(false);
				return;
			}
			if (DialogQuit != null) {
				showQuitDialog ();
			}
		}
	}

	/// <summary>
	/// Opening pauses audio and sets timeScale to 0, which the click and drag handlers check to
	/// ignore input; closing restores both and the banner.
	/// </summary>
	public void showQuitDialog(){
		if (!DialogQuit.activeInHierarchy) {
				AudioListener.pause = true;
				Time.timeScale = 0;
				if (EnableBanner) {
						MyAdsManager.HideBanner ();
				}
				DialogQuit.SetActive (true);
			
		} else {
				AudioListener.pause = false;
				Time.timeScale = 1;
				if (EnableBanner) {
					MyAdsManager.ShowBanner ();
				}
				DialogQuit.SetActive (false);
			
		}
	}
}
