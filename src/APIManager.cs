/*
 * Builds the game's server requests, sends them through one shared SoapObject, and passes the
 * replies to FetchingDataClass as indented text. A caller picks a request by setting mEnumAPICall,
 * either directly or through SetEnumForAPICalling followed by InternetAvailable. FunctionToCallAPI
 * then points the SoapObject at ClientLiveURL, names the service, builds a SimpleTree from fixed
 * values, UI input and PlayerPrefs data, and starts the request with results as its target. The
 * other public methods each build one request the same way without the enum; the RequestSync ones
 * store the returned tree in results, except the RTP call, whose reply is dropped. Update polls
 * results every frame, and once the root has a key it flattens the tree, clears the slot and
 * passes the text on, so every request shares that one slot and the one SoapObject configuration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

/// <summary>
/// Singleton MonoBehaviour that other scripts reach through instance. When a request is built it
/// reads live values from PopUpManagerScript, MerchStoreHeaderUIHandler,
/// DynamicScrollableGridFromWeb, DynamicScrollableCart, DashboardScript and LoadingScreen through
/// their static instances. Those objects must exist in the scene when the matching request type is
/// sent, or the member access fails.
/// </summary>
public class APIManager : MonoBehaviour
{
    #region Public Members

    /// <summary>
    /// Set by the first Awake to run. Later copies destroy themselves, so this keeps pointing at
    /// the first object across scene loads.
    /// </summary>
    public static APIManager instance;

    /// <summary>
    /// Scene object that carries the SoapObject component. If it is left unassigned in the
    /// inspector, Start looks it up by the name SoapPackage.
    /// </summary>
    public GameObject soapobject;

    /// <summary>
    /// Panel that SetEnumForAPICalling shows and InternetAvailable hides. InternetAvailable then
    /// sends the request that was waiting.
    /// </summary>
    public GameObject InternetConnectivity;

    /// <summary>
    /// Turned on just before the SignUp, LogIn, FacebookLogIn and GetCategoryProducts requests go
    /// out. Nothing in this class turns it off again.
    /// </summary>
    public GameObject TimeOutObj;

    // declaring the enums 
    public EnumAPICall mEnumAPICall;

    /// <summary>
    /// Holds the request chosen through SetEnumForAPICalling while the connectivity panel is up.
    /// InternetAvailable copies it into mEnumAPICall, so any direct change to mEnumAPICall made in
    /// between is overwritten.
    /// </summary>
    public EnumAPICall Temp_mEnumAPICall;

    /// <summary>
    /// GetCategoryProducts reads this to choose the category id. AddToCart reads it too: for
    /// Exclusives the quantity is forced to 1 instead of being read from a dropdown.
    /// </summary>
    public EnumProduct mEnumProduct;

    /// <summary>
    /// Chooses which total_* field SetRewardPoints fills. That branch sets it back to None after
    /// each use, so callers must set it again before every reward update that should carry a value.
    /// </summary>
    public EnumSetRewardsType mEnumSetRewardsType;

    // declaring the enums - ends here

    // string which is used for specifying the end point
    private string LiveURL = "http://203.0.113.10/~demostore/gamestore/api_v1/index.php";
    private string DevelopmentURL = "http://203.0.113.10/~demostore/gamestore/api_dev/index.php"; // before release to live we have to reverse it

    /// <summary>
    /// Every request built in this class, through the enum or through the separate methods, is sent
    /// to this endpoint.
    /// </summary>
    private string ClientLiveURL = "https://www.casino-app.example/api_v1/index.php";

    // string which is used for specifying the end point ends here

    // Dictionary used for recirving response after calling a api from server 
    public SimpleTree<System.Collections.DictionaryEntry> results = new SimpleTree<System.Collections.DictionaryEntry>();
    //Dictionary used for recirving response after calling a api from server - ends here




    #endregion

    #region Private Members
    private SoapObject soap;
    #endregion
    #region Public Enums


    /// <summary>
    /// Picks the block FunctionToCallAPI runs. Each value except None and AddChipPurchase has
    /// exactly one matching block there.
    /// </summary>
    public enum EnumAPICall
    {
        /// <summary>
        /// FunctionToCheckCurrentDeviceId sets this after sending its request. When it is the
        /// current value, FunctionToCallAPI matches no block and sends nothing.
        /// </summary>
        None,
        SignUp,
        LogIn,
        FacebookLogIn,
        GetCategoryProducts,
        SetRewardPoints,
        GetRewardPoints,
        AddToCart,
        AddShipingAddress,
        PlaceOrder,
        PlaceOrderUSD,
        Spotify,
        SweepStakesReg,
        RemoveFromCart,
        ProductCartList,
        ForgotPassword,
        /// <summary>
        /// FunctionToCallAPI has no block for this value; the chip purchase is sent by
        /// FunctionForCallingAddChipPurchaseAPI instead.
        /// </summary>
        AddChipPurchase,        // this is when the server is sending the chip the user bought
        GetChipPurchase,        // this is when the server is asking the game to send the chip the user bought
        GetStateList, // this is used when user wants to edit or need to add a ship addres for an order
        AddBonusReward, // this is for calling the end point of AddBonusReward after claiming the free bonus
        AddFBShareBonus,
        GetLastBonusDetails,
        GetLastFbshareBonusDetails,
        CurrentGameVersion,
        UpgradeAppVersion,
        CheckIsBlock,
        AddFbInviteBonus,
        SaveGameDetails,
        GetShippingRateForDisplay,
        LoyaltyPointsAvailabilityCheck



    }
    /// <summary>
    /// Category selector for the store. GetCategoryProducts maps Accessories, Apparel, Music and
    /// Exclusives to category ids; None leaves the id empty.
    /// </summary>
    public enum EnumProduct
    {
        None,
        Accessories,
        Apparel,
        Music,
        Exclusives
    }

    /// <summary>
    /// Says which single running total SetRewardPoints reports: the bet value, the chips won or the
    /// credit won. With None, all three totals are sent empty.
    /// </summary>
    public enum EnumSetRewardsType
    {
        None,
        BetValue,
        ChipEarned,
        CreditEarned
    }


    #endregion

    #region MonoBehaviour Callbacks

    /// <summary>
    /// Keeps the first instance alive across scene loads and removes every later copy. This leaves
    /// only one object polling and clearing results.
    /// </summary>
    public void Awake()
    {
        if (instance == null)
        {
            // Stops the object being unloaded on a scene change, so the singleton reference and
            // any reply stored in results survive the load.
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            // A second copy, for example one created when the starting scene loads again, is
            // destroyed. Otherwise two objects would each poll their own results.
            Destroy(this.gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        // Start must run before any request method is called, because every one of them writes to
        // soap.
        if (soapobject == null)
        {
            soapobject = GameObject.Find("SoapPackage");
        }
        else
        {

        }
        // Caches the SoapObject component. All request methods share this one object and overwrite
        // its settings each time.
        soap = (SoapObject)soapobject.GetComponent(typeof(SoapObject));

        if (soap != null)
        {
            // Clears the four connection settings. Each request method sets all four again before
            // it sends, so no value from an earlier call carries over.
            soap.SoapUrl = string.Empty;
            soap.Details = string.Empty;
            soap.Service = string.Empty;
            soap.ServiceNS = string.Empty;
        }
        else
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
        // A reply counts as arrived once the root node of results has a non-null key. The check
        // depends on the root key staying null until a reply is stored.
        if (results.Value.Key != null)
        {
            string msg = string.Empty;
            // Flattens the whole reply tree into one indented text block before it is handed on.
            EnumParmTree(results, ref msg);
            // The slot is replaced before FetchingDataClass runs. A RequestSync call made inside
            // that handler therefore stores its reply in the new tree, and this reset does not
            // wipe it.
            results = new SimpleTree<DictionaryEntry>();
            // The handler receives only the flattened text, not the tree.
            FetchingDataClass.instance.FunctionToFetchData(msg);
        }
    }

    /// <summary>
    /// this function is called when the application or game is going to shut down
    /// </summary>
    public void OnApplicationQuit()
    {
        
    }


    #endregion
    /// <summary>
    /// This function is used for recursively creating a readable listing from the given heirarchial layered SimpleTree
    /// </summary>
    /// <param name="results"></param> - SimpleTree data structure which stores and organize data in a fashion that it makes heirarchy
    /// <param name="msg"></param> - string variable which gets populated with the info of the tree
    private void EnumParmTree(SimpleTreeNode<DictionaryEntry> results, ref string msg)
    {
        // Indentation is four spaces for each Depth level. For example, a node at depth 2 with key
        // id and value 7 adds eight spaces, then "id = 7", then a carriage return and line feed.
        string spaces = string.Empty;

        for (int i = 0; i < results.Depth; i++)
        {
            spaces += "    ";
        }

        // A node whose key is null or empty writes no line of its own.
        if (results.Value.Key != null)
        {
            if (results.Value.Key.ToString() != string.Empty)
            {
                msg += spaces + results.Value.Key + " = " + results.Value.Value + "\r\n";
            }

        }


        // Children are visited only under a node whose key is non-null and non-empty, so a node
        // with an empty key hides its whole subtree. The walk is depth-first in child order, so
        // each parent's line comes before its children's lines.
        if (results.Value.Key != null)
        {
            if (results.Value.Key.ToString() != string.Empty)
            {
                foreach (SimpleTreeNode<DictionaryEntry> node in results.Children)
                {
                    EnumParmTree(node, ref msg);
                }
            }
        }

    }


    #region Public Functions

    /// <summary>
    /// this function is just called  from a dummy API testing button to start the API call , where we are just trying to call the login api
    /// </summary>
    public void APICallingBtnClick()
    {
        // Sends the LogIn request straight through FunctionToCallAPI. It skips the connectivity
        // panel and leaves Temp_mEnumAPICall unchanged.
        mEnumAPICall = EnumAPICall.LogIn;

        FunctionToCallAPI();
    }

    /// <summary>
    /// This function is to activate internet connectivity checking panel
    /// </summary>
    void CheckInternetConnectivity()
    {
        // Only shows the panel; nothing is sent from here.
        InternetConnectivity.SetActive(true);
    }

    public void InternetAvailable()
    {
        // Meant to run after SetEnumForAPICalling: it restores the request chosen there and sends
        // it. Because Temp_mEnumAPICall is not cleared, calling this twice sends the same request
        // twice.
        InternetConnectivity.SetActive(false);
        mEnumAPICall = Temp_mEnumAPICall;
        FunctionToCallAPI();
    }

    /// <summary>
    /// this function will just set the mEnum 
    /// </summary>
    /// <param name="_mEnum">_mEnum is variable of type EnumAPICall and it will take the desire for to be called API</param>
    public void SetEnumForAPICalling(EnumAPICall _mEnum)
    {
        // Only stores the choice and opens the connectivity panel. The request is not built or
        // sent until InternetAvailable runs.
        Temp_mEnumAPICall = _mEnum;
        CheckInternetConnectivity();
    }
    /// <summary>
    ///This function - is all about calling all the endpoint API based on enum and while calling all mandatory data are passed
    /// </summary>
    /// <returns> It does not returns anything </returns>
    void FunctionToCallAPI()
    {
        // Each block below is a separate if on mEnumAPICall, and none of them changes
        // mEnumAPICall, so at most one block runs per call. Every block sets all four SoapObject
        // fields, builds a tree whose root key is "parameters" with one child per form field, and
        // passes results by ref to RequestAsync.
        Debug.Log("FunctionToCallAPI called");
      
        // Sign-up sends the registration form fields, device details, and the chip and
        // TotalGameCredit totals stored on the device.
        if (mEnumAPICall == EnumAPICall.SignUp)
        {

            // setting all the property if the soapobject - stard here

            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "customerCreate";
            soap.ServiceNS = string.Empty;

            //setting all the property if the soapobject - ends here

            // this variable is going to store the api endpoint params that needs to be passed for successful API call and processor will return successful reponse

            // SimpleTree may be just like JObject - these are for storing the json

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            // website_id is 1 in every request that sends it, except PlaceOrderUSD, which sends 2.
            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            // Adding string.Empty in front turns the value into a string. If the value is null,
            // the result is an empty string, not a null entry.
            parameters.Children.Add(new DictionaryEntry("first_name", string.Empty + PopUpManagerScript.instance._FirstNameInput.text));

            parameters.Children.Add(new DictionaryEntry("middle_name", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("last_name", string.Empty + PopUpManagerScript.instance._LastNameInput.text));
                                               
            parameters.Children.Add(new DictionaryEntry("email", string.Empty + PopUpManagerScript.instance._EmailInput.text));                                       
                                                       
            parameters.Children.Add(new DictionaryEntry("password", string.Empty + PopUpManagerScript.instance._Passwordnput.text));

            parameters.Children.Add(new DictionaryEntry("customer_quote_id", "0"));

            parameters.Children.Add(new DictionaryEntry("mobile", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("company", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("industry", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("city", string.Empty ));

            // version_number is the fixed string "2.4" in sign-up and in both logins.
            // UpgradeAppVersion sends the value from LoadingScreen instead.
            parameters.Children.Add(new DictionaryEntry("version_number", "2.4"));

            // device_id comes from SystemInfo here and in LogIn, FacebookLogIn and
            // FunctionToCheckCurrentDeviceId. UpgradeAppVersion reads the DeviceUDID preference
            // instead.
            parameters.Children.Add(new DictionaryEntry("device_id", string.Empty + SystemInfo.deviceUniqueIdentifier));

            parameters.Children.Add(new DictionaryEntry("device_token", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken)));

            parameters.Children.Add(new DictionaryEntry("type_id", "1"));

            // PlayerPrefs.GetInt returns 0 when the key is missing, so a device with no stored
            // chips sends game_chip 0.
            int CoinBalance =  PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);

           

            parameters.Children.Add(new DictionaryEntry("game_chip", string.Empty + CoinBalance));

            parameters.Children.Add(new DictionaryEntry("loyalty_points", string.Empty + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit))); // basically it is the loyalty points


            TimeOutObj.SetActive(true);



            // The third argument differs by request: 25 for sign-up, both logins, category
            // products and the two reward-point calls; 50 for cart, address and order calls; 40
            // for the rest; 10 for the RequestSync calls.
            soap.RequestAsync(parameters, ref results, 25);

            // these key data gets chaged for every different request that like shipping -billing - LRP - carddetails is specific to every type of different request 
        }


        // Email login sends only the login form's email and password plus the device fields.
        // Unlike SignUp and FacebookLogIn, it sends no chip or credit totals.
        if (mEnumAPICall == EnumAPICall.LogIn)
        {
            // setting all the property if the soapobject

            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "login";
            soap.ServiceNS = string.Empty;

            Debug.Log("login fired");
            // this variable is going to store the api endpoint params that needs to be passed for successful API call and processor will return successful reponse

            // SimpleTree may be just like JObject - these are for storing the json

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            parameters.Children.Add(new DictionaryEntry("email", string.Empty + PopUpManagerScript.instance._EmailLoginInput.text));

            parameters.Children.Add(new DictionaryEntry("password", string.Empty + PopUpManagerScript.instance._PasswordLoginInput.text));

            parameters.Children.Add(new DictionaryEntry("customer_quote_id", "0"));

            parameters.Children.Add(new DictionaryEntry("version_number", "2.4"));

            parameters.Children.Add(new DictionaryEntry("device_id", string.Empty + SystemInfo.deviceUniqueIdentifier));

            parameters.Children.Add(new DictionaryEntry("device_token", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken)));

            parameters.Children.Add(new DictionaryEntry("type_id", "1"));

            TimeOutObj.SetActive(true);

            soap.RequestAsync(parameters, ref results,25);


        }

        // Facebook login sends the profile values PopUpManagerScript holds, including facebook_id,
        // and no password. It also sends the same local chip and credit totals as SignUp.
        if (mEnumAPICall == EnumAPICall.FacebookLogIn)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "facebookUser";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            parameters.Children.Add(new DictionaryEntry("first_name", string.Empty + PopUpManagerScript.instance.fbFirstname));

            parameters.Children.Add(new DictionaryEntry("middle_name", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("last_name", string.Empty + PopUpManagerScript.instance.fbLastname));

            parameters.Children.Add(new DictionaryEntry("email", string.Empty + PopUpManagerScript.instance.fbEmail));

            parameters.Children.Add(new DictionaryEntry("facebook_id", string.Empty + PopUpManagerScript.instance.fbUserId));

            parameters.Children.Add(new DictionaryEntry("customer_quote_id", "0"));

            parameters.Children.Add(new DictionaryEntry("mobile", string.Empty ));

            parameters.Children.Add(new DictionaryEntry("version_number", "2.4"));

            parameters.Children.Add(new DictionaryEntry("device_id", string.Empty + SystemInfo.deviceUniqueIdentifier));

            parameters.Children.Add(new DictionaryEntry("device_token", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken)));

            parameters.Children.Add(new DictionaryEntry("type_id", "1"));

            parameters.Children.Add(new DictionaryEntry("game_chip",string.Empty + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips)));

            parameters.Children.Add(new DictionaryEntry("loyalty_points", string.Empty + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit)));

            TimeOutObj.SetActive(true);

            soap.RequestAsync(parameters, ref results,25);

        }

        // Lists the products of one store category. mEnumProduct picks the id; with None, no
        // branch below matches and category_id is sent as an empty string.
        if (mEnumAPICall == EnumAPICall.GetCategoryProducts)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getCategoryproducts";
            soap.ServiceNS = string.Empty;

           // id="3" VIP Excluisve
           // id = "4" Apparel
           // id = "5" Accessory
            // id = "6" Music

            string categoryId = string.Empty;
            if (mEnumProduct == EnumProduct.Accessories)
            {
                categoryId = "5";
            }
            else if(mEnumProduct == EnumProduct.Apparel)
            {
                categoryId = "4";
            }
            else if(mEnumProduct == EnumProduct.Music)
            {
                categoryId = "6";
            }
            else if(mEnumProduct == EnumProduct.Exclusives)
            {
                categoryId = "3";
            }

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            // Only the Exclusives category, id 3, carries customer_id, and it is added before
            // category_id.
            if(categoryId == "3") // this means exclusive  is present so we have to pass customer id
            {
                parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));
            }
            parameters.Children.Add(new DictionaryEntry("category_id",string.Empty + categoryId));

            // limit goes out empty and page_no is fixed at 1, with results ordered by name
            // ascending.
            parameters.Children.Add(new DictionaryEntry("limit", string.Empty));

            parameters.Children.Add(new DictionaryEntry("page_no", "1"));

            parameters.Children.Add(new DictionaryEntry("order_by_field_name", "name"));

            parameters.Children.Add(new DictionaryEntry("order_by_direction", "ASC"));

            TimeOutObj.SetActive(true);

            soap.RequestAsync(parameters, ref results,25);

        }

        // Pushes the local balances to the server. balance carries TotalGameCredit, and game_chip
        // carries the chip count worked out below.
        if (mEnumAPICall == EnumAPICall.SetRewardPoints)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "setcustomerbalance";
            soap.ServiceNS = string.Empty;

            //// HACK: we are checking if TempCoins are there after normal cash softpurchase
            //// Since http req is async, we are not updating gamechips for the user. Coz their might be already req
            //// which might be in progress. SO to avoid that, we are directly sending cash earned from soft to backend

            int coinsToSend = 0;
            // Temporary purchased coins are added only for a logged-in player whose stored amount
            // is above zero. For example, 5000 chips plus 2000 temporary coins sends 7000. When
            // logged out, or when the key is missing or 0, it sends just the 5000.
            if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) && PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) > 0 &&
                PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumUserLoginState.LOGGEDIN)
            {
                // if the logged in user buys, we have to send his current chips + temp coins
                coinsToSend = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips) + PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased);
            }
            else
                coinsToSend = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);
            //// HACK ENDED///



            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id","1"));

            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("balance", string.Empty + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit)));

            parameters.Children.Add(new DictionaryEntry("game_chip", string.Empty + coinsToSend));
            // temporary_global_credit is read with GetFloat, unlike the integer balances around
            // it; a missing key gives 0.
            parameters.Children.Add(new DictionaryEntry("temporary_global_credit", string.Empty + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit)));

            // Exactly one of the three totals below gets a value: the one named by
            // mEnumSetRewardsType. The other two go as empty strings.
            if (mEnumSetRewardsType == EnumSetRewardsType.BetValue)
            {
                parameters.Children.Add(new DictionaryEntry("total_chips_spent", DashboardScript.instance.CurrentBetVal.ToString()));
            }
            else
            {
                parameters.Children.Add(new DictionaryEntry("total_chips_spent", string.Empty));
            }

            if (mEnumSetRewardsType == EnumSetRewardsType.ChipEarned)
            {
                parameters.Children.Add(new DictionaryEntry("total_chips_earned", DashboardScript.instance.CurrentChipWonVal.ToString()));
            }
            else
            {
                parameters.Children.Add(new DictionaryEntry("total_chips_earned", string.Empty));
            }

            if (mEnumSetRewardsType == EnumSetRewardsType.CreditEarned)
            {
                // Unlike the two totals above, CurrentCreditWonVal is added as it is, without
                // ToString.
                parameters.Children.Add(new DictionaryEntry("total_lrp_gained", DashboardScript.instance.CurrentCreditWonVal));
            }
            else
            {
                parameters.Children.Add(new DictionaryEntry("total_lrp_gained", string.Empty));
            }
            // The enum and the three DashboardScript counters are reset after the tree is built.
            // The bet and chip-won values were already turned into strings above. Until new values
            // are set, a later call sends empty totals.
            mEnumSetRewardsType = EnumSetRewardsType.None;

            DashboardScript.instance.CurrentBetVal = 0;
            DashboardScript.instance.CurrentChipWonVal = 0;
            DashboardScript.instance.CurrentCreditWonVal = 0;

            soap.RequestAsync(parameters, ref results,25);
        }

        // Reads the stored balance, using only customer_id.
        if (mEnumAPICall == EnumAPICall.GetRewardPoints)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getcustomerbalance";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            soap.RequestAsync(parameters, ref results,25);
        }

        // Adds the product currently shown in DynamicScrollableGridFromWeb to the quote stored in
        // PlayerPrefs, with the chosen options and quantity.
        if (mEnumAPICall == EnumAPICall.AddToCart)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "addtocart";
            soap.ServiceNS = string.Empty;
            string optionIds = string.Empty;

            // For a configurable product, option_ids is built by hand as a JSON object that maps
            // attribute id to selected value, with the values quoted. For example, color id 92
            // chosen as 15 and size id 180 chosen as 22 gives {"92":"15","180":"22"}. If
            // attributesList holds neither color nor size, it stays empty.
            if(DynamicScrollableGridFromWeb.instance.mDynamicGridData.type_id == "configurable")
            {
                if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("color") && MerchStoreHeaderUIHandler.instace.attributesList.Contains("size"))
                {
                    optionIds = "{\"" + DynamicScrollableGridFromWeb.instance._colorAttribute.attribute_id + "\":\"" + MerchStoreHeaderUIHandler.instace._colorSelected + "\",\"" + DynamicScrollableGridFromWeb.instance._sizeAttribute.attribute_id + "\":\"" + MerchStoreHeaderUIHandler.instace._productSizeSelected + "\"}";
                }
                else if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("color") && !MerchStoreHeaderUIHandler.instace.attributesList.Contains("size"))
                {
                    optionIds = "{\"" + DynamicScrollableGridFromWeb.instance._colorAttribute.attribute_id + "\":\"" + MerchStoreHeaderUIHandler.instace._colorSelected + "\"}";
                }
                else if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("size") && !MerchStoreHeaderUIHandler.instace.attributesList.Contains("color"))
                {
                    // Writes optionIds once for each grid attribute whose code is size, always
                    // using _sizeAttribute's id. The result is the same for one or several
                    // matches, and it stays empty when the grid data lists no size attribute.
                    foreach (attribute item in DynamicScrollableGridFromWeb.instance.mDynamicGridData.attributes)
                    {
                        if (item.attribute_code == "size")
                        {
                            optionIds = "{\"" + DynamicScrollableGridFromWeb.instance._sizeAttribute.attribute_id + "\":\"" + MerchStoreHeaderUIHandler.instace._productSizeSelected + "\"}";
                        }
                    }
                    
                }


            }
            else if(DynamicScrollableGridFromWeb.instance.mDynamicGridData.type_id == "simple")
            {
                // A simple product sends empty options, and any type_id other than configurable or
                // simple also leaves optionIds empty.
                optionIds = string.Empty;
            }


            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("product_id",string.Empty + DynamicScrollableGridFromWeb.instance.mDynamicGridData.entity_id));

            parameters.Children.Add(new DictionaryEntry("email", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.UserEmail)));

            parameters.Children.Add(new DictionaryEntry("quote_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.QuoteId)));
            // The quantity is the label text of the dropdown in use: the USD dropdown when
            // ProductDetailsUSD is active, the other one otherwise. Exclusives always send 1.
            if (instance.mEnumProduct != EnumProduct.Exclusives)
            {
                if (MerchStoreHeaderUIHandler.instace.ProductDetailsUSD.activeInHierarchy)
                {
                    parameters.Children.Add(new DictionaryEntry("qty", string.Empty + MerchStoreHeaderUIHandler.instace.USD_QTYDropDown.GetComponentInChildren<Text>().text));
                }
                else
                {
                    parameters.Children.Add(new DictionaryEntry("qty", string.Empty + MerchStoreHeaderUIHandler.instace.QTYDropDown.GetComponentInChildren<Text>().text));
                }

            }
            else
            {
                parameters.Children.Add(new DictionaryEntry("qty", "1"));

            }
            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId))); // we are sending the customer id

            // item_id, item_qty and shipping_zip go out empty on every add.
            parameters.Children.Add(new DictionaryEntry("item_id", string.Empty));

            parameters.Children.Add(new DictionaryEntry("item_qty", string.Empty));

            parameters.Children.Add(new DictionaryEntry("shipping_zip", string.Empty));

            parameters.Children.Add(new DictionaryEntry("option_ids", string.Empty + optionIds));


            soap.RequestAsync(parameters, ref results,50);

        }

        // Creates a new address from whichever address form is open. ShippingAddressPanel is
        // checked before the USD panel. Both branches send the same keys and differ only in which
        // input fields they read.
        if (mEnumAPICall == EnumAPICall.AddShipingAddress)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "EditorAddAddr";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            if(MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.activeInHierarchy)
            {
                parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

                parameters.Children.Add(new DictionaryEntry("address_id", string.Empty)); // it is null because create a new adress

                parameters.Children.Add(new DictionaryEntry("nickname", string.Empty));

                parameters.Children.Add(new DictionaryEntry("first_name", string.Empty + MerchStoreHeaderUIHandler.instace.FirstNameInputField.text));

                parameters.Children.Add(new DictionaryEntry("last_name", string.Empty + MerchStoreHeaderUIHandler.instace.LastNameInputField.text));

                parameters.Children.Add(new DictionaryEntry("phone_no", string.Empty + MerchStoreHeaderUIHandler.instace.MobileInputField.text));

                parameters.Children.Add(new DictionaryEntry("address_one", string.Empty + MerchStoreHeaderUIHandler.instace.MailingAddress1InputField.text));

                parameters.Children.Add(new DictionaryEntry("address_two", string.Empty + MerchStoreHeaderUIHandler.instace.MailingAddress2InputField.text));

                parameters.Children.Add(new DictionaryEntry("zip_code", string.Empty + MerchStoreHeaderUIHandler.instace.ZipcodeInputField.text));

                // default "both" and country_code "US" are fixed. The state name goes empty, and
                // only the selected state id is sent.
                parameters.Children.Add(new DictionaryEntry("default", "both"));

                parameters.Children.Add(new DictionaryEntry("city", string.Empty + MerchStoreHeaderUIHandler.instace.CityInputField.text));

                parameters.Children.Add(new DictionaryEntry("state", string.Empty));

                parameters.Children.Add(new DictionaryEntry("state_id", string.Empty + MerchStoreHeaderUIHandler.instace._StateIdSelected));

                parameters.Children.Add(new DictionaryEntry("country_code", "US"));
            }
            else if (MerchStoreHeaderUIHandler.instace.USD_ShippingAddressPanel.activeInHierarchy)
            {
                parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

                parameters.Children.Add(new DictionaryEntry("address_id", string.Empty)); // it is null because create a new adress

                parameters.Children.Add(new DictionaryEntry("nickname", string.Empty));

                parameters.Children.Add(new DictionaryEntry("first_name", string.Empty + MerchStoreHeaderUIHandler.instace.USD_FirstNameInputField.text));

                parameters.Children.Add(new DictionaryEntry("last_name", string.Empty + MerchStoreHeaderUIHandler.instace.USD_LastNameInputField.text));

                parameters.Children.Add(new DictionaryEntry("phone_no", string.Empty + MerchStoreHeaderUIHandler.instace.USD_MobileInputField.text));

                parameters.Children.Add(new DictionaryEntry("address_one", string.Empty + MerchStoreHeaderUIHandler.instace.USD_MailingAddress1InputField.text));

                parameters.Children.Add(new DictionaryEntry("address_two", string.Empty + MerchStoreHeaderUIHandler.instace.USD_MailingAddress2InputField.text));

                parameters.Children.Add(new DictionaryEntry("zip_code", string.Empty + MerchStoreHeaderUIHandler.instace.USD_ZipcodeInputField.text));

                parameters.Children.Add(new DictionaryEntry("default", "both"));

                parameters.Children.Add(new DictionaryEntry("city", string.Empty + MerchStoreHeaderUIHandler.instace.USD_CityInputField.text));

                parameters.Children.Add(new DictionaryEntry("state", string.Empty));

                parameters.Children.Add(new DictionaryEntry("state_id", string.Empty + MerchStoreHeaderUIHandler.instace.USD_StateIdSelected));

                parameters.Children.Add(new DictionaryEntry("country_code", "US"));
            }

            // If neither panel is active, the request still goes out, carrying only the empty
            // parameters root.
            soap.RequestAsync(parameters, ref results,50);
        }

        // Places the order for the quote in PlayerPrefs. Whatever CurrentAddresId holds is sent as
        // both the billing and the shipping address.
        if (mEnumAPICall == EnumAPICall.PlaceOrder)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "placeOrder";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            parameters.Children.Add(new DictionaryEntry("quote_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.QuoteId)));

            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("billing_address_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAddresId)));

            parameters.Children.Add(new DictionaryEntry("shipping_address_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAddresId)));

            soap.RequestAsync(parameters, ref results,50);

        }

        // The USD order sends no quote_id, uses website_id 2 and store_id 2, and describes its
        // single product in a JSON array built by hand.
        if (mEnumAPICall == EnumAPICall.PlaceOrderUSD)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "placeOrderEcommerce";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            string superAttribute = string.Empty;
            string products = string.Empty;

            // Here the super_attribute values are inserted unquoted, unlike option_ids in
            // AddToCart. For example, color 92 chosen as 15 gives {"92":15}.
            if (DynamicScrollableGridFromWeb.instance.mDynamicGridData.type_id == "configurable")
            {
                if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("color") && MerchStoreHeaderUIHandler.instace.attributesList.Contains("size"))
                {
                    superAttribute = "{\"" + DynamicScrollableGridFromWeb.instance._colorAttribute.attribute_id + "\":" + MerchStoreHeaderUIHandler.instace._colorSelected + ",\"" + DynamicScrollableGridFromWeb.instance._sizeAttribute.attribute_id + "\":" + MerchStoreHeaderUIHandler.instace._productSizeSelected + "}";
                }
                else if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("color") && !MerchStoreHeaderUIHandler.instace.attributesList.Contains("size"))
                {
                    superAttribute = "{\"" + DynamicScrollableGridFromWeb.instance._colorAttribute.attribute_id + "\":"+ MerchStoreHeaderUIHandler.instace._colorSelected + "}";
                }
                else if (MerchStoreHeaderUIHandler.instace.attributesList.Contains("size") && !MerchStoreHeaderUIHandler.instace.attributesList.Contains("color"))
                {
                    foreach (attribute item in DynamicScrollableGridFromWeb.instance.mDynamicGridData.attributes)
                    {
                        if (item.attribute_code == "size")
                        {
                            superAttribute = "{\"" + DynamicScrollableGridFromWeb.instance._sizeAttribute.attribute_id + "\": " + MerchStoreHeaderUIHandler.instace._productSizeSelected + "}";

                        }
                    }

                }
                // For example, entity_id 345, dropdown text 2 and that attribute give
                // [{"product_id":"345","qty":2,"super_attribute": {"92":15}}]. qty is the label
                // text inserted unquoted, so it has to be a number for the array to be valid JSON.
                products = "[{\"product_id\":\"" + DynamicScrollableGridFromWeb.instance.mDynamicGridData.entity_id + "\",\"qty\":" + MerchStoreHeaderUIHandler.instace.USD_QTYDropDown.GetComponentInChildren<Text>().text + ",\"super_attribute\": " + superAttribute + "}]";

            }
            else if (DynamicScrollableGridFromWeb.instance.mDynamicGridData.type_id == "simple")
            {
                // A simple product gets no super_attribute key; any other type_id leaves products
                // empty.
                products =  "[{\"product_id\":\"" + DynamicScrollableGridFromWeb.instance.mDynamicGridData.entity_id + "\",\"qty\":" + MerchStoreHeaderUIHandler.instace.USD_QTYDropDown.GetComponentInChildren<Text>().text +"}]";
            }

            Debug.Log("products: "+ products);
            
            parameters.Children.Add(new DictionaryEntry("website_id", "2"));

            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("store_id", "2"));

            parameters.Children.Add(new DictionaryEntry("billing_address_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAddresId)));

            parameters.Children.Add(new DictionaryEntry("shipping_address_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAddresId)));

            parameters.Children.Add(new DictionaryEntry("products", string.Empty + products));

            soap.RequestAsync(parameters, ref results,50);

        }

        // Sends only website_id.
        if (mEnumAPICall == EnumAPICall.Spotify)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "spotifydetails";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            soap.RequestAsync(parameters, ref results,40);
        }

        // Registers for the sweepstakes with a name and an email.
        if (mEnumAPICall == EnumAPICall.SweepStakesReg)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getSweepstakes";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            string fullName = string.Empty;
            // The first and last names are joined with one space only when the last-name field has
            // text. For example, A and B give "A B", while an empty last name gives just "A".
            if (PopUpManagerScript.instance._LastNameSweepStakesInput.text.Length > 0 && PopUpManagerScript.instance._LastNameSweepStakesInput.text != string.Empty)
            {
                fullName = PopUpManagerScript.instance._NameSweepStakesInput.text + " " + PopUpManagerScript.instance._LastNameSweepStakesInput.text;
                Debug.Log("SweepStake name: " + fullName);
            }
            else
            {
                fullName = PopUpManagerScript.instance._NameSweepStakesInput.text;
                Debug.Log("SweepStake name: " + fullName);
            }


            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            parameters.Children.Add(new DictionaryEntry("name", string.Empty + fullName));

            parameters.Children.Add(new DictionaryEntry("email", string.Empty + PopUpManagerScript.instance._EmailSweepStakesInput.text));

            soap.RequestAsync(parameters, ref results,40);
        }

        // Removes the cart lines the player marked, from the quote stored in PlayerPrefs.
        if (mEnumAPICall == EnumAPICall.RemoveFromCart)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "removeItemFromCart";
            soap.ServiceNS = string.Empty;

            string itemIds = string.Empty;

            // Joins RemovableItemList with commas and no spaces. For example, [11, 12, 13] gives
            // "11,12,13", [11] gives "11", and an empty list sends an empty item_ids.
            for (int i = 0; i < DynamicScrollableCart.instance.RemovableItemList.Count; i++)
            {
                if(i == 0 && i+1 ==  DynamicScrollableCart.instance.RemovableItemList.Count)
                {
                    itemIds = string.Empty + DynamicScrollableCart.instance.RemovableItemList[i];

                }
                else if(i == 0)
                {
                    itemIds = itemIds + string.Empty + DynamicScrollableCart.instance.RemovableItemList[i];
                }
                else
                {
                    itemIds = itemIds + "," + DynamicScrollableCart.instance.RemovableItemList[i];

                }
                
            }

            Debug.Log("item_Ids: " + itemIds);

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("item_ids", string.Empty + itemIds));

            parameters.Children.Add(new DictionaryEntry("quote_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.QuoteId)));

            soap.RequestAsync(parameters, ref results,40);
        }

        // The quote id goes under the key customer_quote_id, next to customer_id.
        if (mEnumAPICall == EnumAPICall.ProductCartList)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "cartProdlist";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("customer_quote_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.QuoteId)));
            parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            soap.RequestAsync(parameters, ref results,40);
        }

        // The list of states is fixed to country_code US, the same country the address requests
        // send.
        if (mEnumAPICall == EnumAPICall.GetStateList)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getStateList";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("country_code", "US"));

            soap.RequestAsync(parameters, ref results,40);
        }

        // The email from _ForgotPassword_Email is added as it is, without the string.Empty prefix
        // used elsewhere.
        if (mEnumAPICall == EnumAPICall.ForgotPassword)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "forgotPassword";
            soap.ServiceNS = string.Empty;



            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("website_id", "1"));

            parameters.Children.Add(new DictionaryEntry("email", PopUpManagerScript.instance._ForgotPassword_Email));

            soap.RequestAsync(parameters, ref results,40);
        }

        // Sends the parameters root with no children.
        if (mEnumAPICall == EnumAPICall.GetChipPurchase)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getChipPurchase";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            soap.RequestAsync(parameters, ref results,40);
        }

        // Records a claimed bonus: the time of the claim, the reward DashboardScript holds, and
        // the current chip count.
        if (mEnumAPICall == EnumAPICall.AddBonusReward)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "addBonusReward";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("EnumAPICall.AddBonusReward");

            // Uses local device time. The format is dd/MM/yyyy HH:mm:ss with InvariantCulture, so
            // the separators stay / and : whatever the device locale, and hours run on a 24-hour
            // clock.
            string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            Debug.Log("LastPlayedBonusDate " + date);
            Debug.Log("last save chips after bonus game " + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips));
            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            // website_id goes as the integer 1 here and in the other bonus, invite and game-detail
            // requests, where most requests send the string "1". game_chip is also an int.
            parameters.Children.Add(new DictionaryEntry("website_id", 1));

            parameters.Children.Add(new DictionaryEntry("last_bonus_time", date));

            parameters.Children.Add(new DictionaryEntry("last_bonus_reward", DashboardScript.instance.BonusReward));

            parameters.Children.Add(new DictionaryEntry("game_chip", PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips)));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Records a share bonus with the same timestamp format as AddBonusReward, but with a fixed
        // reward of 10000 instead of a value from DashboardScript.
        if (mEnumAPICall == EnumAPICall.AddFBShareBonus)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "addFBShareBonus";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("EnumAPICall.AddBonusReward");

            string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            Debug.Log("LastPlayedBonusDate " + date);

            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("website_id", 1));

            parameters.Children.Add(new DictionaryEntry("last_fbshare_bonus_time", date));

            parameters.Children.Add(new DictionaryEntry("last_fbshare_bonus_reward", "10000"));

            parameters.Children.Add(new DictionaryEntry("game_chip", PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips)));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Reads the last bonus record by customer and website.
        if (mEnumAPICall == EnumAPICall.GetLastBonusDetails)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getLastBonusDetails";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("EnumAPICall.GetLastBonusDetails");


            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("website_id", 1));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Reads the last share-bonus record by customer and website.
        if (mEnumAPICall == EnumAPICall.GetLastFbshareBonusDetails)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getLastFbshareBonusDetails";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("website_id", 1));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Asks for the current app version. The only value sent is type_id 1, the same value the
        // logins send.
        if (mEnumAPICall == EnumAPICall.CurrentGameVersion)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getCurrentAppVersion";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("mEnumAPICall == EnumAPICall.CurrentGameVersion ");

            parameters.Children.Add(new DictionaryEntry("type_id", "1"));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Reports the version held in LoadingScreen.ModifiedCurrentInGameVersion. The second log
        // line prints CurrentInGameVersionNo with one decimal place and a dot separator, so 2
        // prints as "2.0".
        if (mEnumAPICall == EnumAPICall.UpgradeAppVersion)
        {
            Debug.Log("LoadingScreen.instance.CurrentInGameVersionNo " + LoadingScreen.instance.CurrentInGameVersionNo);
            Debug.Log(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", LoadingScreen.instance.CurrentInGameVersionNo));
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "upgradeAppVersion";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("mEnumAPICall == EnumAPICall.CurrentGameVersion " + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken));


            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("version_number", string.Empty + LoadingScreen.instance.ModifiedCurrentInGameVersion));

            // Unlike the logins, device_id here comes from the DeviceUDID preference, and
            // device_token from the DeviceToken preference.
            parameters.Children.Add(new DictionaryEntry("device_id", PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceUDID)));

            parameters.Children.Add(new DictionaryEntry("device_token", PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken)));

            parameters.Children.Add(new DictionaryEntry("type_id", "1"));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Checks the block state, sending customer_id only.
        if (mEnumAPICall == EnumAPICall.CheckIsBlock)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "checkIsBlock";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

            Debug.Log("mEnumAPICall == EnumAPICall.CurrentGameVersion " + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceToken));


            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            soap.RequestAsync(parameters, ref results, 40);
        }

        // Records a Facebook invite bonus, sending only customer and website.
        if (mEnumAPICall == EnumAPICall.AddFbInviteBonus)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "addFbInviteBonus";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));


            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("website_id", 1));

           
            soap.RequestAsync(parameters, ref results, 40);
        }

        // Sends the game name and count as DashboardScript holds them, without converting them to
        // strings.
        if (mEnumAPICall == EnumAPICall.SaveGameDetails)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "saveGameDetails";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));


            parameters.Children.Add(new DictionaryEntry("customer_id", PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            parameters.Children.Add(new DictionaryEntry("game_name", DashboardScript.instance.CurrentPlayGameName));

            parameters.Children.Add(new DictionaryEntry("game_count", DashboardScript.instance.CurrentGameCount));

            parameters.Children.Add(new DictionaryEntry("website_id", 1));

            soap.RequestAsync(parameters, ref results, 40);
        }


        // Asks for the shipping rate to show, passing the USD price text under the key
        // total_order_amout.
        if (mEnumAPICall == EnumAPICall.GetShippingRateForDisplay)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL;
            soap.Details = string.Empty;
            soap.Service = "getShippingRateForDisplay";
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> shipping = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));


            shipping.Children.Add(new DictionaryEntry("total_order_amout", string.Empty + MerchStoreHeaderUIHandler.instace.USD_PriceIntText));



            soap.RequestAsync(shipping, ref results, 40);
        }

        // Checks whether the customer's loyalty points can cover TotalProductPrice. string.Empty +
        // 1 sends website_id as the string "1".
        if (mEnumAPICall == EnumAPICall.LoyaltyPointsAvailabilityCheck)
        {
            soap.SoapUrl = string.Empty + ClientLiveURL; 
            soap.Details = string.Empty;
            soap.Service = "storeCreditAvailabilityCheck"; 
            soap.ServiceNS = string.Empty;

            SimpleTree<DictionaryEntry> loyaltyPoints = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null)); 

            loyaltyPoints.Children.Add(new DictionaryEntry("website_id",string.Empty + 1));

            loyaltyPoints.Children.Add(new DictionaryEntry("grand_total", string.Empty + MerchStoreHeaderUIHandler.instace.TotalProductPrice));
            
            loyaltyPoints.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

            soap.RequestAsync(loyaltyPoints, ref results, 40); 
        }

    }

    //FUNCTION TO GET THE SPIN GAMES FOR THE LOBBY
    public void FunctionToCallSpinGamesApi()
    {
        // Asks for the lobby's spin games. RequestSync's returned tree is stored directly in
        // results, so the next Update forwards it like an asynchronous reply. mEnumAPICall is left
        // unchanged.
        soap.SoapUrl = ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "getSpingames";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));
        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));
        // Replacing results drops any reply stored there that Update has not read yet.
        results = soap.RequestSync(parameters, 10);

    }


    //FUNCTION TO SEND THE CHIP PURCHASE
    public void FunctionForCallingAddChipPurchaseAPI()
    {
        Scene scene = SceneManager.GetActiveScene();

        // Reports a chip purchase. This method is the sender for AddChipPurchase, which
        // FunctionToCallAPI does not handle.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "addChipPurchase";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

        int chipAmount = 0;
        float amount = 0.0f;

        // HACK: if player has bought chips - with TemporaryCoins key
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) && PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) > 0)
        {
            // A positive TemporaryCoinsPurchased value takes precedence over the popup values. For
            // example, 2000 temporary coins bought for 1.99 send chip_amount 2000 and amount 1.99,
            // whatever PurchasedChipAmount holds.
            chipAmount = PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased);
            amount = PlayerPrefs.GetFloat(PlayerPrefsNameClass.TempAmountSpentInBuyingChips);
        }
        else
        //HACK ENDED
        {
            chipAmount = PopUpManagerScript.instance.PurchasedChipAmount;
            amount = PopUpManagerScript.instance.ChipBundlePrice;
        }
       

        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));
        // chip_amount is added as an int and amount as a float, with no string conversion.
        parameters.Children.Add(new DictionaryEntry("chip_amount", chipAmount));
        parameters.Children.Add(new DictionaryEntry("amount", amount));

        
        
        soap.RequestAsync(parameters, ref results,40);


    }



    // FUNCTION TO CALL IN APP OFFER API
    public void FunctinForCallingInAppOfferDetailsAPI()
    {
        // Asks for the in-app offer packages available to the customer. The reply comes through
        // results like the other asynchronous calls.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "packagesInAppList";
        soap.ServiceNS = string.Empty;

        Debug.Log("FunctinForCallingInAppOfferDetailsAPI Called");


        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));
        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

        soap.RequestAsync(parameters, ref results,40);
    }
    //FUNCTION TO CALL IN APP OFFER API

    public void FunctionToCheckAssetBundleVersion()
    {
        // Asks for the current asset bundle with no parameters. The returned tree replaces
        // results, as in FunctionToCallSpinGamesApi.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "getCurrentAssetBundle";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));
        results = soap.RequestSync(parameters, 10);

    }

    //FUNCTION TO UPDATE DEVICE ID
    public void FunctionToCheckCurrentDeviceId()
    {
        // Sends the device identifier from SystemInfo together with the customer id.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "customerCurrentDeviceIdChecking";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));

        // This log prints the stored DeviceUDID, but the request below sends the SystemInfo value.
        Debug.Log("DeviceUDID " + PlayerPrefs.GetString(PlayerPrefsNameClass.DeviceUDID));
        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));
        parameters.Children.Add(new DictionaryEntry("device_id", string.Empty + SystemInfo.deviceUniqueIdentifier));

        soap.RequestAsync(parameters, ref results,40);

        // After mEnumAPICall is cleared, a direct FunctionToCallAPI call sends nothing until a new
        // value is set. InternetAvailable still restores Temp_mEnumAPICall.
        mEnumAPICall = EnumAPICall.None;

    }
    //FUNCTION TO UPDATE DEVICE ID


    //FUNCTION TO THE USER DETAILS ABOUT THEIR CHIPS AND THEIR WIN an bet
    public void FunctionToSendRTPDetailsToServer()
    {
        // Sends the locally tracked chips spent and won and the turn limits. PlayerPrefs gives 0
        // for any key that is missing.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "setRtpDetails";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));
        // The RTP values go as ints, with no string conversion.
        parameters.Children.Add(new DictionaryEntry("total_chip_spent", PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipSpentInMS)));
        parameters.Children.Add(new DictionaryEntry("total_chip_won", PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipWonInMS)));
        parameters.Children.Add(new DictionaryEntry("min_target_rtp_no", PlayerPrefs.GetInt(PlayerPrefsNameClass.MinTargetRTP)));
        parameters.Children.Add(new DictionaryEntry("max_turn_limit_no", PlayerPrefs.GetInt(PlayerPrefsNameClass.MaxTurnLimit)));
        parameters.Children.Add(new DictionaryEntry("current_turn_limit_no", PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit)));

        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

       

        // Nothing reads this reply: kept out of results, it is not taken for the reply to the pending call.
        soap.RequestSync(parameters,10);
    }

    public void FunctionToSetUserLastOfferSeen()
    {
        // Records the last offer seen by the customer. Unlike the RTP call, its returned tree
        // replaces results, so Update forwards it.
        soap.SoapUrl = string.Empty + ClientLiveURL;
        soap.Details = string.Empty;
        soap.Service = "setUserLastOfferSeen";
        soap.ServiceNS = string.Empty;

        SimpleTree<DictionaryEntry> parameters = new SimpleTree<DictionaryEntry>(new DictionaryEntry("parameters", null));
        parameters.Children.Add(new DictionaryEntry("customer_id", string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId)));

        results = soap.RequestSync(parameters,10);
    }


    #endregion


}
