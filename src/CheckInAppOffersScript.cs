/*
 * Requests chip-store offer details and applies the reply. It pulls the package list from the raw
 * response text, stores whether any package is on offer, switches the sale-image animation for the
 * current scene and swaps each package's regular and offer buy buttons. Check_InAppPurchaseOffers
 * asks APIManager for the details after a 1.6-second delay, and
 * FunctionForChipsStoreOfferApiResponse takes the reply text. If the dashboard recorded a
 * chip-store click, the chip store panel then opens.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Pathfinding.Serialization.JsonFx;
using UnityEngine.SceneManagement;

public class CheckInAppOffersScript : MonoBehaviour
{
    public static CheckInAppOffersScript instance;

    /// <summary>
    /// This uses the same persistent-singleton pattern: the first copy survives scene loads and
    /// later copies destroy themselves.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if (instance != this)
            Destroy(gameObject);
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Check_InAppPurchaseOffers()
    {
        // Invoke finds the method by its string name, so renaming
        // FunctionToCheckInAppPurchaseOffer breaks this delayed call without a compile error.
        Invoke("FunctionToCheckInAppPurchaseOffer", 1.6f);
    }

    public void FunctionToCheckInAppPurchaseOffer()
    {
        APIManager.instance.FunctinForCallingInAppOfferDetailsAPI();
    }

    public void FunctionForChipsStoreOfferApiResponse(string CheckResponse)
    {
        string findingFrom = "return = ";
        int start = CheckResponse.LastIndexOf(findingFrom);
        // The JSON starts after the last "return = " and drops the reply's final character; for a
        // 30-character reply with the marker at index 10, the cut starts at 19 and takes 30 - 20 =
        // 10 characters, covering indices 19 to 28.
        string jsonText = CheckResponse.Substring(start + findingFrom.Length, CheckResponse.Length - (start + findingFrom.Length + 1));
        Boomlagoon.JSON.JSONObject _jsonObject = Boomlagoon.JSON.JSONObject.Parse(jsonText);
        Debug.Log("_jsonObject: " + _jsonObject);

        // Only the package_list array is turned back into text and passed to JsonFx, which fills
        // one ChipsOfferPackageClass per element by matching property names.
        Boomlagoon.JSON.JSONArray packageList = _jsonObject["package_list"].Array;
        string ProductArrayStrings = "" + packageList.ToString();
        Debug.Log("ProductArrayString " + ProductArrayStrings);

        ChipsOfferPackageClass[] _result = JsonReader.Deserialize<ChipsOfferPackageClass[]>(ProductArrayStrings);
        // Counts packages whose is_offer is exactly the string "1"; any other value, null
        // included, counts as not on offer.
        int offerCount = 0;
        for (int i = 0; i < _result.Length; i++)
        {
            if (_result[i].is_offer == "1")
            {
                offerCount = offerCount + 1;
            }
        }

        // The status is 1 when at least one package is on offer and 0 otherwise; it is stored so
        // other scripts, such as the logout handler, read the same flag.
        if (offerCount > 0)
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.InApp_Offer_Status, 1);
        }
        else
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.InApp_Offer_Status, 0);
        }

        // In MerchStoreDesign the store header rechecks its sale image for either status;
        // elsewhere the header canvas stops the animation for 0 and starts it for 1.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.InApp_Offer_Status) == 0)
        {
            if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.FunctionToCheckSaleImageAnimation();
            }
            else
            {
                HeaderCanvasScript.instance.StoptSaleImageAnimation();
            }
        }
        else if (PlayerPrefs.GetInt(PlayerPrefsNameClass.InApp_Offer_Status) == 1)
        {
            if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.FunctionToCheckSaleImageAnimation();
            }
            else
            {
                HeaderCanvasScript.instance.StartSaleImageAnimation();
            }
        }

        // Packages are matched by list position and exact title, and only active ones (status "1")
        // change buttons, so an entry failing the check keeps its buttons as they were; Package N
        // drives the button pair named one higher, so Package 1 toggles the PackageTwo buttons.
        if (_result[0].title != null && _result[0].title == "Package 1" && _result[0].status == "1")
        {
            // The offer flag and both buttons are set together, so exactly one of the offer or
            // regular buy buttons is shown.
            if (_result[0].is_offer == "1")
            {
                PopUpManagerScript.instance.IsPackageOneOffer = 1;
                PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(true);
                PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(false);
            }
            else
            {
                Debug.Log("offer1 de-acivated");
                PopUpManagerScript.instance.IsPackageOneOffer = 0;
                PopUpManagerScript.instance.OfferPackageTwoBuyButton.SetActive(false);
                PopUpManagerScript.instance.PackageTwoBuyButton.SetActive(true);
            }
        }

        if (_result[1].title != null && _result[1].title == "Package 2" && _result[1].status == "1")
        {
            if (_result[1].is_offer == "1")
            {
                PopUpManagerScript.instance.IsPackageTwoOffer = 1;
                PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(true);
                PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(false);
            }
            else
            {
                Debug.Log("offer1 de-acivated");
                PopUpManagerScript.instance.IsPackageTwoOffer = 0;
                PopUpManagerScript.instance.OfferPackageThreeBuyButton.SetActive(false);
                PopUpManagerScript.instance.PackageThreeBuyButton.SetActive(true);
            }
        }

        if (_result[2].title != null && _result[2].title == "Package 3" && _result[2].status == "1")
        {
            if (_result[2].is_offer == "1")
            {
                PopUpManagerScript.instance.IsPackageThreeOffer = 1;
                PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(true);
                PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(false);
            }
            else
            {
                Debug.Log("offer1 de-acivated");
                PopUpManagerScript.instance.IsPackageThreeOffer = 0;
                PopUpManagerScript.instance.OfferPackageFourthBuyButton.SetActive(false);
                PopUpManagerScript.instance.PackageFourthBuyButton.SetActive(true);
            }
        }

        if (_result[3].title != null && _result[3].title == "Package 4" && _result[3].status == "1")
        {
            if (_result[3].is_offer == "1")
            {
                PopUpManagerScript.instance.IsPackageFourOffer = 1;
                PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(true);
                PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(false);
            }
            else
            {
                PopUpManagerScript.instance.IsPackageFourOffer = 0;
                PopUpManagerScript.instance.OfferPackageFifthBuyButton.SetActive(false);
                PopUpManagerScript.instance.PackageFifthBuyButton.SetActive(true);
            }
        }

        if (_result[4].title != null && _result[4].title == "Package 5" && _result[4].status == "1")
        {
            if (_result[4].is_offer == "1")
            {
                Debug.Log("offer1 acivated");
                PopUpManagerScript.instance.IsPackageFiveOffer = 1;
                PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(true);
                PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(false);
            }
            else
            {
                PopUpManagerScript.instance.IsPackageFiveOffer = 0;
                PopUpManagerScript.instance.OfferPackageSixthBuyButton.SetActive(false);
                PopUpManagerScript.instance.PackageSixthBuyButton.SetActive(true);
            }
        }

        // The panel opens only after a recorded chip-store click, so a reply arriving without one
        // just updates the buttons; the loading panel is hidden only in the two named scenes.
        if (DashboardScript.instance.mChipStoreButtonEventEnum == DashboardScript.ChipStoreButtonEventEnum.clicked)
        {
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipStorePanel;
            PopUpManagerScript.instance.FunctionToManagePopUps();


            Scene _scene = SceneManager.GetActiveScene();
            if (_scene.name == "DashBoard_Scene" || _scene.name == "MerchStoreDesign")
            {
                PopUpManagerScript.instance.Loading_Panel.SetActive(false);
            }
        }

    }
}
#region ChipOfferPackageClass
/// <summary>
/// Property names match the JSON keys so JsonFx can fill them; every value, flags and times
/// included, is kept as a string.
/// </summary>
public class ChipsOfferPackageClass
{
    public string packageinapp_id { get; set; }
    public string title { get; set; }
    public string package_id { get; set; }
    public string offered_chip { get; set; }
    public string is_offer { get; set; }
    public string status { get; set; }
    public string start_time { get; set; }
    public string end_time { get; set; }
}
#endregion
