// Stand-in for the GoogleMobileAds ad SDK, which can't be had here: no network; an interstitial
// fills as soon as it is loaded, and showing it prints "ad: interstitial shown" and uses it up.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	public class AdRequest
	{
		public bool tagForChildDirectedTreatment;
		public readonly Dictionary<string, string> extras = new Dictionary<string, string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder TagForChildDirectedTreatment(bool tag)
			{
				request.tagForChildDirectedTreatment = tag;
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				request.extras[key] = value;
				return this;
			}

			public AdRequest Build() { return request; }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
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
