using UnityEngine;
using GoogleMobileAds.Api;

public class admobController : MonoBehaviour{
	
	public int tryCount;
	public int showAdAfter = 3;
	public bool enableAds = true;
	InterstitialAd interstitial;
	private static string outputMessage = string.Empty;

	public static string OutputMessage
	{
		set { outputMessage = value; }
	}

	public void Start()
	{
		if (enableAds == true) {
			try {
				levelLoad lvl = gameObject.GetComponent<levelLoad> ();
				lvl.setTryBeforeAd (showAdAfter);	
				scoreboardControl sbc = gameObject.GetComponent<scoreboardControl> ();
				sbc.setTryBeforeAd (showAdAfter);
			} catch {
			}
		
			try {
				levelLoadShape lvl = gameObject.GetComponent<levelLoadShape> ();
				lvl.setTryBeforeAd (showAdAfter);	
				scoreboardControlShape sbc = gameObject.GetComponent<scoreboardControlShape> ();
				sbc.setTryBeforeAd (showAdAfter);
			} catch {
			}
		
			try {
				levelLoad2Player lvd = gameObject.GetComponent<levelLoad2Player> ();
				lvd.setTryBeforeAd (showAdAfter);	
			} catch {
			}
		} else {
			showAdAfter = 99999;

			try {
				levelLoad lvl = gameObject.GetComponent<levelLoad> ();
				lvl.setTryBeforeAd (showAdAfter);	
				scoreboardControl sbc = gameObject.GetComponent<scoreboardControl> ();
				sbc.setTryBeforeAd (showAdAfter);
			} catch {
			}
			
			try {
				levelLoadShape lvl = gameObject.GetComponent<levelLoadShape> ();
				lvl.setTryBeforeAd (showAdAfter);	
				scoreboardControlShape sbc = gameObject.GetComponent<scoreboardControlShape> ();
				sbc.setTryBeforeAd (showAdAfter);
			} catch {
			}
			
			try {
				levelLoad2Player lvd = gameObject.GetComponent<levelLoad2Player> ();
				lvd.setTryBeforeAd (showAdAfter);	
			} catch {
			}
		}

		string appId = "YOUR_ADMOB_APP_ID";
		
		// Initialize the Google Mobile Ads SDK.
		MobileAds.Initialize (appId);


		RequestInterstitial();
	}
	
	// Returns an ad request with custom ad targeting.
	private AdRequest CreateAdRequest()
	{
		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "363636")
				.Build();
	}
	
	private void RequestInterstitial()
	{
		#if UNITY_EDITOR
		string adUnitId = "unused";
		#elif UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "INSERT_IOS_INTERSTITIAL_AD_UNIT_ID_HERE";
		#endif
		
		// Clean up interstitial ad before creating a new one.
		if (this.interstitial != null)
		{
			this.interstitial.Destroy();
		}

		// Create an interstitial.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Create empty ad request.
		AdRequest request = new AdRequest.Builder()
				.Build();
		

		// Load the interstitial with the request.
		this.interstitial.LoadAd(request);
	}
	
	
	private void ShowInterstitial()
	{
		if (enableAds == true) {
			if (this.interstitial.IsLoaded ()) {
				this.interstitial.Show ();
			} else {
				print ("Interstitial is not ready yet");
			}
		}

	}

	public void showAdd(){
		if (tryCount == showAdAfter - 1) {
			RequestInterstitial ();
		}
		if (tryCount == showAdAfter) {
			ShowInterstitial();
			tryCount = 0;
		} else {
			tryCount++;
		}
	}
}
