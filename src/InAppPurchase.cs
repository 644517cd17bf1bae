/*
 * Connects purchase buttons to Sdkbox IAP callbacks. Purchase checks connectivity, asks the IAP
 * object found at Start to buy, and shows a loading screen; each result callback hides it again. A
 * successful badge purchase grants the badges 1.2 s later, turns ads off for good, refreshes the
 * shop and shows a short reward banner.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class InAppPurchase : MonoBehaviour
{
	Sdkbox.IAP _iap;
	public GameObject rewardNotifyContainer;
	public GameObject loadingScreen;
	public Text rewardText;
	
	private static Dictionary<string, int> dl;

	void Start ()
	{
		// This is how we find the IAP instance that's in our scene
		_iap = FindObjectOfType<Sdkbox.IAP> ();
		// Every IAP call below checks for null, so a scene without the IAP object only logs and
		// does nothing.
		if (_iap == null) {
			Debug.Log ("Failed to find IAP instance");
		}
	}

	public void getProducts ()
	{
		if (_iap != null) {
			Debug.Log ("About to getProducts, will trigger onProductRequestSuccess event");
			_iap.getProducts ();
		}
	}

	public void Purchase (string item)
	{
		// Without internet the loading screen is never shown. With internet it is shown even if no
		// IAP object was found.
		if(!lorravelTools.checkInternet()){
			Manager.instance.showNoInternet();
			return;
		}
		if (_iap != null) {
			Debug.Log ("About to purchase " + item);
			_iap.purchase (item);
		}
		loadingScreen.SetActive(true);
	}

	public void Refresh ()
	{
		if (_iap != null) {
			Debug.Log ("About to refresh");
			_iap.refresh ();
		}
	}

	public void Restore ()
	{
		if (_iap != null) {
			Debug.Log ("About to restore");
			_iap.restore ();
		}
	}

	public void onInitialized (bool status)
	{
		Debug.Log ("PurchaseHandler.onInitialized " + status);
	}

	public void onSuccess (Sdkbox.Product product)
	{
		Debug.Log ("PurchaseHandler.onSuccess: " + product.name);
		// Dispatch is by product id string. Any other id hits default and grants nothing.
		switch (product.id) {
		case "buy_badge_750":
			Invoke ("succesOnBuyBadge750", 1.2f);
			break;
		case "buy_badge_3000":
			Invoke ("succesOnBuyBadge3000", 1.2f);
			break;
		case "buy_badge_15000":
			Invoke ("succesOnBuyBadge15000", 1.2f);
			break;
		default:
			break;
		}
	}

	public void onFailure (Sdkbox.Product product, string message)
	{
		Debug.Log ("PurchaseHandler.onFailure " + message);
		loadingScreen.SetActive(false);
	}

	public void onCanceled (Sdkbox.Product product)
	{
		Debug.Log ("PurchaseHandler.onCanceled product: " + product.name);
		loadingScreen.SetActive(false);

	}

	public void onRestored (Sdkbox.Product product)
	{
		Debug.Log ("PurchaseHandler.onRestored: " + product.name);
		loadingScreen.SetActive(false);

	}

	public void onProductRequestSuccess (Sdkbox.Product[] products)
	{
		foreach (Sdkbox.Product product in products) {
			Debug.Log ("Product: " + product.name + " price: " + product.price);
		}
		loadingScreen.SetActive(false);

	}

	public void onProductRequestFailure (string message)
	{
		Debug.Log ("PurchaseHandler.onProductRequestFailure: " + message);
		loadingScreen.SetActive(false);

	}

	public void onRestoreComplete (string message)
	{
		Debug.Log ("PurchaseHandler.onRestoreComplete: " + message);
		loadingScreen.SetActive(false);

	}
	/// <summary>
	/// Each grant adds and saves the badges through addBadge, then sets the no-ads flag and
	/// refreshes the shop's badge text and notification state. The three grant methods differ only
	/// in amount and banner text.
	/// </summary>
	public void succesOnBuyBadge750(){
		Manager.instance.addBadge (750);
		showRewardNotification ("+750 BADGE!");
		loadingScreen.SetActive(false);
		setToRemoveAds ();
		ShopManager.instance.updateEllerexBadgeTextOnShop ();
		ShopManager.instance.checkNotify ();
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);
	}
	public void succesOnBuyBadge3000(){
		Manager.instance.addBadge (3000);
		showRewardNotification ("+3,000 BADGE!");
		loadingScreen.SetActive(false);
		setToRemoveAds ();
		ShopManager.instance.updateEllerexBadgeTextOnShop ();
		ShopManager.instance.checkNotify ();
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);
	
	}
	public void succesOnBuyBadge15000(){
		Manager.instance.addBadge (15000);
		showRewardNotification ("+15,000 BADGE!");
		loadingScreen.SetActive(false);
		setToRemoveAds ();
		ShopManager.instance.updateEllerexBadgeTextOnShop ();
		ShopManager.instance.checkNotify ();
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);

	}
	public void setToRemoveAds(){
		// Stored as 1 under SAVE_DATA_NO_ADS, which Manager.Start reads to keep ads off on later
		// launches.
		PlayerPrefs.SetInt ("SAVE_DATA_NO_ADS", 1);	
		Manager.instance.GAME_HAS_ADS = false;
	}
	public void failedToBuy(){
	
	}
	public void orderCanceled(){
		
	}
	public void showRewardNotification(string theText){
		// Deactivating and then reactivating restarts the banner even if it is still showing, and
		// the animation replays from time 0 at 0.77 speed.
		rewardNotifyContainer.SetActive(false);
		rewardNotifyContainer.SetActive (true);
		rewardNotifyContainer.GetComponent<Animator> ().speed = 0.77f;
		rewardNotifyContainer.GetComponent<Animator> ().Play ("plusBadgeAnim", -1, 0f);
		rewardText.text = theText;
		// Cancelling first makes the banner hide 1.5 s after the latest reward rather than an
		// earlier one.
		CancelInvoke ("invisibleRewrd");
		Invoke ("invisibleRewrd", 1.5f);
	}
	private void invisibleRewrd(){
		rewardNotifyContainer.SetActive(false);
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
