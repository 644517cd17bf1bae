/*
 * Pre-run shop where badges buy up to two helpers for the next run. On enable it reads per-save
 * flags for helpers already taken, marks each taken slot, hides its price and counts it in
 * selectedInt. It shuts itself when fewer than 2 badges are held, and starts the run at once when
 * any two helpers are taken. Each buy method checks the price, saves the flag, spends and saves
 * badges, and closes the screen once two are chosen or the badges left drop below a set price.
 */
using UnityEngine;

public class helpCallScreen : MonoBehaviour {

	public GameObject harangSlot1;
	public GameObject harangSlot2;
	public GameObject harangSlot3;
	public int selectedInt;
	
	public enum UsedHelpCallCharacter{miramBato,cayatanoMiriam,batoCayatano};
	
	public UnityEngine.UI.Image price1;
	public UnityEngine.UI.Image price2;
	public UnityEngine.UI.Image price3;
	
	public static helpCallScreen instance;
	
	public GameObject buttonVideoAds;
	
	public UsedHelpCallCharacter helpCallCharacterUsed;
	// Use this for initialization
	void Start () {
			instance = FindObjectOfType(typeof(helpCallScreen)) as helpCallScreen;
	}
	
	/// <summary>
	/// Prices are in badges. checkIfPriceIsRed and the buy methods compare them with
	/// Manager.instance.TATAY_BADGE.
	/// </summary>
	int batoPrice = 12;
	int cayatanoPrice = 20;
	int miriamPrice = 7;
	
	public void OnEnable()
	{
		// selectedInt is rebuilt from the saved flags each time the screen opens, so it matches
		// what is already taken.
		selectedInt = 0;
		
		
		if (PlayerPrefs.GetInt(GameVars.instance.saveFileName + "cayatanoUnlocked") == 1)
		{
			Manager.instance.cayatanoLockScreen.SetActive(false);
		}else {Manager.instance.cayatanoLockScreen.SetActive(true);}
		
		
		
		// Slot 2 and price 2 belong to miriam, slot 1 and price 1 to bato, and slot 3 and price 3
		// to cayatano.
		if (SecurePrefs.GetInt("miriamUsed" + GameVars.instance.saveFileName)==1)
		{
			harangSlot2.SetActive(true);
			price2.gameObject.SetActive(false);
			
			selectedInt ++;
		}else { price2.gameObject.SetActive(true); harangSlot2.SetActive(false);}
		
		if (SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName)==1)
		{
			harangSlot1.SetActive(true);
			price1.gameObject.SetActive(false);
			
			selectedInt ++;
		}else { price1.gameObject.SetActive(true); harangSlot1.SetActive(false);}
		
		if (SecurePrefs.GetInt("cayatanoUsed" + GameVars.instance.saveFileName)==1)
		{
			harangSlot3.SetActive(true);
			price3.gameObject.SetActive(false);
			
			selectedInt ++;
		}else { price3.gameObject.SetActive(true); harangSlot3.SetActive(false);}
		
		// The flags are read before this check, so selectedInt is set even when the screen shuts
		// at once for holding 0 or 1 badge.
		if (Manager.instance.TATAY_BADGE < 2)
		{
			gameObject.SetActive(false);	
			return;
		}
		
		// The price check is queued only when the screen stays open, because the early return
		// above skips it.
		Invoke("checkIfPriceIsRed",0.01f);
		
		
		// Any two helpers already taken leaves nothing to pick, so the screen closes and the run
		// starts. With all three taken, the first pair already matches.
		if (
		
		((SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName) ==1) 
		&& 
		(SecurePrefs.GetInt("miriamUsed" + GameVars.instance.saveFileName) == 1))
		
		||
		
		((SecurePrefs.GetInt("cayatanoUsed" + GameVars.instance.saveFileName) == 1) 
		&& 
		(SecurePrefs.GetInt("miriamUsed" + GameVars.instance.saveFileName) == 1))
		
		||
		
		((SecurePrefs.GetInt("cayatanoUsed" + GameVars.instance.saveFileName) == 1) 
		&& 
		(SecurePrefs.GetInt("batoUsed" + GameVars.instance.saveFileName) == 1))
		
		)
		{
			gameObject.SetActive(false);
			
			GameVars.instance.startNow(true);
			
			print("set 1");
			return;
		}
		
		
	}
	
	public void checkIfPriceIsRed()
	{
		// The ad button starts hidden and shows if any price exceeds the badge count. With 10
		// badges, bato at 12 and cayatano at 20 turn red while miriam at 7 stays white, so the
		// button shows. No connection or an unready ad hides it again.
		buttonVideoAds.SetActive(false);
		if (cayatanoPrice > Manager.instance.TATAY_BADGE)
		{
			buttonVideoAds.SetActive(true);
			price3.color = Color.red;
		}else {price3.color = Color.white;}
		
		
		if (batoPrice > Manager.instance.TATAY_BADGE)
		{
			buttonVideoAds.SetActive(true);
			price1.color = Color.red;
		}else {price1.color = Color.white;}
		
		if (miriamPrice > Manager.instance.TATAY_BADGE)
		{
			buttonVideoAds.SetActive(true);
			price2.color = Color.red;
		}else {price2.color = Color.white;}
		
		if (Manager.instance.hasInternetConnection == false || UnityAds.instance.adsIsReady() == false)
		{
			buttonVideoAds.SetActive(false);
		}
		
	}
	
	
	public void BUY_MIRIAM_JUTSU()
	{
		// A rejected buy only shows the notice and changes nothing.
		if (Manager.instance.TATAY_BADGE < miriamPrice)
		{
			GameVars.instance.showNotEnoughBadgeNotify();
			return;
		}
		
		SecurePrefs.SetInt("miriamUsed" + GameVars.instance.saveFileName,1);
		
		harangSlot2.SetActive(true);
		// Badges are spent and saved right away; a player with 10 badges keeps 3.
		Manager.instance.TATAY_BADGE = Manager.instance.TATAY_BADGE - miriamPrice;
		GameVars.instance.saved_tatayBadge();
		
		
		selectedInt ++;
		
		print("buy miriam");
		
		checkIfNeedToClose();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1, false);
		
		// Under 12 badges left, neither remaining helper can be bought, so the screen is skipped
		// even after one pick.
		if (Manager.instance.TATAY_BADGE < batoPrice)
		{
			Manager.instance.skipHelpCallScreen();
		}
		
		
	}
	
	public void BUY_BATO_DELAROSA()
	{
		if (Manager.instance.TATAY_BADGE < batoPrice)
		{
			GameVars.instance.showNotEnoughBadgeNotify();
			return;
		}
		
		GameVars.instance.kakabiliLngNiBato = true;
		
		SecurePrefs.SetInt("batoUsed" + GameVars.instance.saveFileName,1);
		
		harangSlot1.SetActive(true);
	Manager.instance.TATAY_BADGE = Manager.instance.TATAY_BADGE - batoPrice;
		GameVars.instance.saved_tatayBadge();
		
		selectedInt ++;
			print("buy bato");
		
		checkIfNeedToClose();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1, false);
		
		// Plays one of two voice clips: the first when randomInt returns 1, the second otherwise.
		if (lorravelTools.randomInt(0,1) == 1)
		{
				SoundSystem.instance.playAudioClip(SoundSystem.instance.batoMenu1,1, false);
		}else {SoundSystem.instance.playAudioClip(SoundSystem.instance.batoMenu2,1, false);}
		
		// Under 7 badges left, even miriam, the cheapest helper, is out of reach, so the screen is
		// skipped.
		if (Manager.instance.TATAY_BADGE < miriamPrice)
		{
			Manager.instance.skipHelpCallScreen();
		}
		
	}
	
	public void BUY_CAYATANO_LASER()
	{
			if (Manager.instance.TATAY_BADGE < cayatanoPrice)
		{
			GameVars.instance.showNotEnoughBadgeNotify();
			return;
		}
		
		
		SecurePrefs.SetInt("cayatanoUsed" + GameVars.instance.saveFileName,1);
		
		harangSlot3.SetActive(true);
		Manager.instance.TATAY_BADGE = Manager.instance.TATAY_BADGE - cayatanoPrice;
		GameVars.instance.saved_tatayBadge();
		
		selectedInt ++;
		print("buy cayatano laser");
		checkIfNeedToClose();
		
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sound_buyShop,1, false);
		
		// Under 7 badges left, no remaining helper can be bought, so the screen is skipped.
		if (Manager.instance.TATAY_BADGE < miriamPrice)
		{
			Manager.instance.skipHelpCallScreen();
		}
	}
	
	
	public void checkIfNeedToClose()
	{
		// selectedInt counts picks from the saved flags plus buys made this time, so one earlier
		// pick plus one buy closes the screen.
		if (selectedInt >= 2)
		{
				Manager.instance.skipHelpCallScreen();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
