using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
	static GameObject Camera (bool banner = false)
	{
		GameObject cam = Off ("Main Camera").With<Camera> ().With<FullScreen> (f => f.EnableBanner = banner);
		cam.tag = "MainCamera";
		return cam.On ();
	}

	[Fact]
	public void StartAtHome ()
	{
		Fresh ();
		GameObject bg = Sound<SoundInGame> ("Background");
		Off ("LoadAdsApp").With<MyAdsManager> ().With<LoadRemotePolicy> ().With<TestConnect> ().On ();
		GameObject canvas = Off ("Canvas").With<GraphicRaycaster> ().On ();
		GameObject cam = Camera ();
		Engine.Step ();
		Assert.True (bg.Get<SoundInGame> ().audio_backgroud.isPlaying);
		Assert.False (BannerView.Showing);
		Assert.Equal (0.6f, cam.Get<Camera> ().aspect);
		Assert.Equal (GraphicRaycaster.BlockingObjects.All, canvas.Get<GraphicRaycaster> ().blockingObjects);

		InterstitialAd first = MyAdsManager.interstitial;
		Application.LoadLevel ("Play1");
		Engine.Step ();
		Assert.True (bg != null);
		Assert.True (cam == null);
		Off ("LoadAdsApp").With<MyAdsManager> ().On ();
		Camera (true);
		Engine.Step ();
		Assert.Same (first, MyAdsManager.interstitial);
		Assert.True (BannerView.Showing);
		Assert.Equal (0.3f, bg.Get<SoundInGame> ().audio_backgroud.volume);
	}
}
