// Plain stand-in for the Google Mobile Ads (AdMob) Unity plugin. No network and nothing drawn: a
// loaded ad is ready at once, and a shown interstitial is closed at once, as by a player, which
// raises OnAdClosed. Whether the banner shows and how many interstitials were shown stay readable.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		/// <summary>Whether a banner is on screen.</summary>
		public static bool Showing;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { }
		/// <summary>As on a device, a loaded banner shows itself.</summary>
		public void LoadAd (AdRequest request) { Showing = true; }
		public void Show () { Showing = true; }
		public void Hide () { Showing = false; }
	}

	public class InterstitialAd
	{
		/// <summary>How many interstitials were shown.</summary>
		public static int Shown;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Shown++;
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
		public void Destroy () { loaded = false; }
	}
}
