// Stand-in for the ad wrappers (AdMob's GoogleMobileAdsDemoScript, UnityAds, VungleAds): no ad
// network is reachable, so they only print what would be shown and count it.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public bool bannerShown;
	public int interShownCount;

	public void RequestBanner() { Debug.Log("ad: banner requested"); }
	public void requestInterAds() { Debug.Log("ad: interstitial requested"); }
	public void showInterAds() { interShownCount++; Debug.Log("ad: interstitial shown"); }
	public void showBannerAds() { bannerShown = true; Debug.Log("ad: banner shown"); }
	public void hideBannerAds() { bannerShown = false; Debug.Log("ad: banner hidden"); }
}

public class UnityAds : MonoBehaviour
{
	public static UnityAds instance;
	public int shownCount;

	void Awake() { instance = this; }

	public bool adsIsReady() { return false; }
	public void showUnityAds() { shownCount++; Debug.Log("ad: unity video shown"); }
}

public class VungleAds : MonoBehaviour
{
	public static VungleAds instance;
	public int shownCount;

	void Awake() { instance = this; }

	public void showVungleAds() { shownCount++; Debug.Log("ad: vungle video shown"); }
}
