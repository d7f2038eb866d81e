// Stand-in for the GoogleMobileAds ad SDK, which can't be had here: no network; an interstitial
// fills as soon as it is loaded, and showing it prints "ad: interstitial shown" and uses it up.
using System;
using UnityEngine.StandIn;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	/// <summary>With no ad network, a request's targeting has nothing to go to.</summary>
	public class AdRequest
	{
		public class Builder
		{
			public Builder TagForChildDirectedTreatment(bool tag) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			Engine.Print("ad: interstitial shown");
			loaded = false;
		}

		public void Destroy() { loaded = false; }
	}

	public class CustomNativeEventArgs : EventArgs { }

	public class AdFailedToLoadEventArgs : EventArgs { }
}
