using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class SolteTroInAppScript : MonoBehaviour, IStoreListener
{
    public static SolteTroInAppScript instance;

    ////MissionSlots ChipBundlePack Product IDS
    //==================================================================================================
    public static string CHIP_BUNDLE_ONE = "chipspack1";

    public static string CHIP_BUNDLE_TWO = "chipspack2";

    public static string CHIP_BUNDLE_THREE = "chipspack3";

    public static string CHIP_BUNDLE_FOUR = "chipspack4";

    public static string CHIP_BUNDLE_FIVE = "chipspack5";

    public static string CHIP_BUNDLE_SIX = "chipspack6";
    //==================================================================================================

    ////OfferMissionSlots ChipBundlePack Product IDS
    //===================================================================================================

    public static string OFFER_CHIP_BUNDLE_ONE = "chipspack1offer";

    public static string OFFER_CHIP_BUNDLE_TWO = "chipspack2offer";

    public static string OFFER_CHIP_BUNDLE_THREE = "chipspack3offer";

    public static string OFFER_CHIP_BUNDLE_FOUR = "chipspack4offer";

    public static string OFFER_CHIP_BUNDLE_FIVE = "chipspack5offer";

    public static string OFFER_CHIP_BUNDLE_SIX = "chipspack6offer";

    //==================================================================================================

    //For google inapp
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    void Awake()
    {

        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }

    }

    void Start()
    {

        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }
    //MissionSlots
    //=============================================================================================================================

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(CHIP_BUNDLE_ONE, ProductType.Consumable);
        builder.AddProduct(CHIP_BUNDLE_TWO, ProductType.Consumable);
        builder.AddProduct(CHIP_BUNDLE_THREE, ProductType.Consumable);
        builder.AddProduct(CHIP_BUNDLE_FOUR, ProductType.Consumable);
        builder.AddProduct(CHIP_BUNDLE_FIVE, ProductType.Consumable);
        builder.AddProduct(CHIP_BUNDLE_SIX, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_ONE, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_TWO, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_THREE, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_FOUR, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_FIVE, ProductType.Consumable);
        builder.AddProduct(OFFER_CHIP_BUNDLE_SIX, ProductType.Consumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }



    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyChipBundlePackOne()//MissionSlots
    {
        
        BuyProductID(CHIP_BUNDLE_ONE);
    }


    public void BuyChipBundlePackTwo()
    {
       
        if (PopUpManagerScript.instance.IsPackageOneOffer == 0)
        {
            BuyProductID(CHIP_BUNDLE_TWO);
        }
        else if (PopUpManagerScript.instance.IsPackageOneOffer == 1)
        {
            BuyProductID(OFFER_CHIP_BUNDLE_TWO);
        }
    }

    public void BuyChipBundlePackThree()
    {
        if (PopUpManagerScript.instance.IsPackageTwoOffer == 0)
        {
            BuyProductID(CHIP_BUNDLE_THREE);
        }
        else if (PopUpManagerScript.instance.IsPackageTwoOffer == 1)
        {
            BuyProductID(OFFER_CHIP_BUNDLE_THREE);
        }
    }


    public void BuyChipBundlePackFour()
    {
        if (PopUpManagerScript.instance.IsPackageThreeOffer == 0)
        {
            BuyProductID(CHIP_BUNDLE_FOUR);
        }
        else if (PopUpManagerScript.instance.IsPackageThreeOffer == 1)
        {
            BuyProductID(OFFER_CHIP_BUNDLE_FOUR);
        }
    }

    public void BuyChipBundlePackFive()
    {
        if (PopUpManagerScript.instance.IsPackageFourOffer == 0)
        {
            BuyProductID(CHIP_BUNDLE_FIVE);
        }
        else if (PopUpManagerScript.instance.IsPackageFourOffer == 1)
        {
            BuyProductID(OFFER_CHIP_BUNDLE_FIVE);
        }
    }

    public void BuyChipBundlePackSix()
    {
        if (PopUpManagerScript.instance.IsPackageFiveOffer == 0)
        {
            BuyProductID(CHIP_BUNDLE_SIX);
        }
        else if (PopUpManagerScript.instance.IsPackageFiveOffer == 1)
        {
            BuyProductID(OFFER_CHIP_BUNDLE_SIX);
        }
    }
    //=============================================================================================================================



    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void RestorePurchases()
    {
    }


    //
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.transactionID.Contains("GPA"))
        {
            //MissionSlots
            if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_ONE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_ONE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_TWO, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_TWO, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_THREE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_THREE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_FOUR, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_FOUR, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_FIVE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_FIVE, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, CHIP_BUNDLE_SIX, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, OFFER_CHIP_BUNDLE_SIX, StringComparison.Ordinal))
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipPurchaseSuccessPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
            }
           
            // Or ... an unknown product has been purchased by this user. Fill in additional products here....
            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
                PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Purchase Failed! Please Try Again. ");
                StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
                StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
                return PurchaseProcessingResult.Complete;
            }
            PopUpManagerScript.instance.FunctionToKeepPurchasedChips(args.purchasedProduct.definition.id);
        }

        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Purchase Failed! Please Try Again. ");
            StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
            StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;

    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        Debug.Log(" Purchase Failed !!!!! ");
        Time.timeScale = 1;
        PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Purchase Failed! Please Try Again. ");
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());

    }


}
