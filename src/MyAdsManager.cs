/*
 * Holds one banner and one interstitial ad in static fields shared by every instance and scene.
 * The first Awake creates and loads both, and later instances find bannerView already set and skip
 * this. The static helpers do nothing in the editor. Each closed interstitial is destroyed and
 * replaced by a freshly loaded one, so one is ready for the next call.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MyAdsManager : MonoBehaviour {
	
	
	static string BANNERID = "YOUR_BANNER_AD_UNIT_ID";
	static string INTERSTITITALID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	public static string myURL = "market://search?q=pub:Example+Games";
	
	//adsmod
	static BannerView bannerView;
	static AdRequest request;
	public static InterstitialAd interstitial;
	/// <summary>
	/// Counts interstitials shown since the app started; ShowInterStitial stops showing them after
	/// four.
	/// </summary>
	static int numAdsShow ;
	public static bool firstPlay;

	
	void Awake(){
		if (bannerView != null) {
			return;
		}
		
		//adsmod
		bannerView = new BannerView( BANNERID,
		                            AdSize.SmartBanner,
		                            AdPosition.Top);   
		request = new  AdRequest.Builder().Build();
		bannerView.LoadAd (request);
		
		interstitial =  new InterstitialAd( INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		AdRequest requestAD = new  AdRequest.Builder().Build();
		interstitial.LoadAd (requestAD);
	}
	
	// Use this for initialization
	void Start () {
		HideBanner ();
	}
	
	void NextScreen(){
		Application.LoadLevel ("Home");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	
	
	public static int GetNumAdsShow(){
		
		return numAdsShow;
	}
	public static void ShowMoreGame(){
	
		Application.OpenURL (myURL);
	}
	
	
	//AdsMod
	static bool created;
	
	public static void ShowBanner(){
		if (Application.isEditor) {
			return;
		}
		bannerView.Show ();
	}
	
	public static void HideBanner(){
		if (Application.isEditor)
			return;
		bannerView.Hide ();
	}
	
	public static  void ShowInterStitial(){
		if (Application.isEditor)
			return;
		// An ad that has not finished loading is skipped and not counted.
		if (numAdsShow < 4 && interstitial.IsLoaded ()) {
			interstitial.Show ();
			numAdsShow++;
		}
	}
	
	
	public  void HandleInterstitialClosed(object sender,  EventArgs args){
		interstitial.Destroy ();
		interstitial = new InterstitialAd (INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		AdRequest requestAd =  new AdRequest.Builder().Build();
		interstitial.LoadAd (requestAd);
		Debug.Log ("close called");
	}

	void OnDestroy(){
		if (Application.isEditor)
			return;
		
	
	}
}
