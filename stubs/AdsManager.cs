// Stand-in for the ad networks' manager. Ads are not rebuilt: each call only prints its own name,
// and nothing reaches a network.
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	public void HideBanner () {
		Debug.Log ("HideBanner");
	}

	public void ShowBannerAtTop () {
		Debug.Log ("ShowBannerAtTop");
	}

	public void ShowInterstitial () {
		Debug.Log ("ShowInterstitial");
	}

	public void ShowAppLovin () {
		Debug.Log ("ShowAppLovin");
	}

	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp () {
		Debug.Log ("FailAd_Heyzapp_Admob_Unity_Applovin_Startapp");
	}

	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial () {
		Debug.Log ("CompleteAd_Unity_Admob_Applovin_StartAppIntertitial");
	}

	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp () {
		Debug.Log ("PauseAd_Unity_Heyzapp_admob_applovin_Startapp");
	}
}
