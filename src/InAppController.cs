/*
 * Grants in-app purchase rewards. PurchaseProduct blocks overlapping requests with a flag. In
 * testing mode it schedules DummyPurchase, which replays the stored identifier into
 * OnPurchaseSuccessful. That method updates the shared Game state, refreshes the loaded screen,
 * persists the purchase and clears the flag. OnPurchaseFailed only clears it.
 */
using UnityEngine;



public class InAppController : MonoBehaviour
{
    public static string unlockAllThemeIdentifier = "com.obtazo.slots.unlockallthemes";

	public static string coinPack1IAPIdentifier = "com.obtazo.slots.coinpack1";
	public static string coinPack2IAPIdentifier = "com.obtazo.slots.coinpack2";
	public static string coinPack3IAPIdentifier = "com.obtazo.slots.coinpack3";
	
	public static string coinPack4IAPIdentifier = "com.obtazo.slots.coinpack4";
	public static string coinPack5IAPIdentifier = "com.obtazo.slots.coinpack5";
	public static string specialPack1 = "com.obtazo.slots.specialcoinpack1";

    void Awake()
    {
        instance = this;

        // Testing stays on unless Game marks the build as store-ready; only then do requests skip
        // the timed dummy purchase.
        if (Game.isReadyForAppStore)
        {
            isTesting = false;
        }
        else
        {
            print("Purchased Enable");
        }

    }

    private bool purchaseUnderProcess;
    
    internal static InAppController instance;

    internal bool isTesting = true;

    float dummyTestingTime = 3.0f;
    string currentDummyIdentifier = string.Empty;

    // Use this for initialization
    void Start()
    {
        // The field's current value is the fallback when no key has been saved.
        hasDoneIap = PlayerPrefs.GetInt("Has Done IAP", hasDoneIap);
    }


    void OnDisable()
    {
    }

    public static int hasDoneIap;

    internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {

        // Each identifier maps to a fixed reward; an identifier with no branch, such as
        // specialPack1, adds nothing yet still counts as a completed purchase below.
        if (productIdentifier == unlockAllThemeIdentifier)
        {
            Game.isAllThemeUnlocked = 1;

        }
		else if(productIdentifier == coinPack1IAPIdentifier)
		{
			Game.noOfCoinsLeft += 10000;
		}
		else if(productIdentifier == coinPack2IAPIdentifier)
		{
			Game.noOfCoinsLeft += 30000;
		}
		else if(productIdentifier == coinPack3IAPIdentifier)
		{
			Game.noOfCoinsLeft += 80000;
		}
		else if(productIdentifier == coinPack4IAPIdentifier)
		{
			Game.noOfCoinsLeft += 250000;
		}
		else if(productIdentifier == coinPack5IAPIdentifier)
		{
			Game.noOfCoinsLeft += 500000;
		}


        UpdateGUI();


        hasDoneIap = 1;
		
		PlayerPrefs.SetInt("Has Done IAP", hasDoneIap);
        Game.SaveGameSettings();

        purchaseUnderProcess = false;

        if (isTesting)
        {
            print("Dummy Purchase : " + currentDummyIdentifier + " Successful");
        }


        // Reloading the active scene comes last, after the save, so the unlock is already
        // persisted when the scene restarts.
        if (productIdentifier == unlockAllThemeIdentifier)
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    internal void UpdateGUI()
    {
        // The Main Menu scene refreshes through MainScreen; every other scene relies on a
        // GUIManager instance.
        if (Application.loadedLevelName == "Main Menu")
        {
            MainScreen.instance.UpdateGUI();
        }
        else
        {
            GUIManager.instance.UpdateGUI();
        }
    }

    internal void OnPurchaseFailed(string error)
    {
        Debug.Log("purchase failed with error: " + error);

        purchaseUnderProcess = false;
    }

    void DummyPurchase()
    {
        OnPurchaseSuccessful(currentDummyIdentifier, string.Empty, 1);
    }

    public void PurchaseProduct(string productIdentifier)
    {

        // Only one purchase may run at a time; later calls return until a success or failure
        // handler resets the flag.
        if (purchaseUnderProcess)
        {
            return;
        }

		print ("productid :" + productIdentifier);

        purchaseUnderProcess = true;

        if (isTesting)
        {
            currentDummyIdentifier = productIdentifier;

            Invoke("DummyPurchase", dummyTestingTime);
        }
    }

    void RemoveActivityView()
    {

    }

}
