// Stand-in for the Google Mobile Ads plug-in: no ad is fetched or drawn. A loaded ad is blank, and
// showing an interstitial closes it at once, as a person closing it would.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class InterstitialAd
	{
		/// <summary>Set by the host for a run with no ad to be had.</summary>
		public static bool Offline;
		/// <summary>The ad made last, for the host to look at.</summary>
		public static InterstitialAd Last;
		bool loaded;
		public bool shown { get; private set; }
		public bool destroyed { get; private set; }
		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string adUnitId) => Last = this;

		public void LoadAd(AdRequest request) => loaded = !Offline;
		public bool IsLoaded() => loaded && !destroyed;
		public void Destroy() => destroyed = true;

		public void Show()
		{
			if (!IsLoaded()) return;
			shown = true;
			loaded = false;
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView
	{
		/// <summary>The banner made last, for the host to look at.</summary>
		public static BannerView Last;
		public bool shown { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => Last = this;

		public void LoadAd(AdRequest request) { }
		public void Show() => shown = true;
		public void Hide() => shown = false;
		public void Destroy() => shown = false;
	}
}
