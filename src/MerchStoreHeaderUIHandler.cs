/*
 * The merch store scene's UI handler: its header shows the chip and credit balances and the sale
 * image, and it holds the store's panels (product grid, detail panels, cart, shipping address,
 * order confirmation and success, and their US dollar twins), the address inputs, state and
 * quantity dropdowns and the prices FetchingDataClass, APIManager and LoadUIWebView read and set.
 * Picking a product opens its detail panel with its name and price, lists its attribute codes in
 * attributesList and fills the color and size dropdowns from the attribute values; the chosen
 * color, size and state ids are read from those dropdowns. Its buttons hand the player's choice on
 * to APIManager (category, add to cart, cart, checkout in points, shipping address, order, and the
 * US dollar purchase: shipping rate, then address and payment). Leaving the store loads the lobby.
 * On start it has the balances checked, whose reward points reply loads the first category.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MerchStoreHeaderUIHandler : MonoBehaviour
{
    public static MerchStoreHeaderUIHandler instace;

    // Header
    public Text ChipsCountText;
    public Text CreditsCountText;
    public Image Sale_Sprite;

    // Panels
    public GameObject TransparentLoadingBG;
    public GameObject ProductCategorySwitchPanel;
    public GameObject ProductGroup;
    public GameObject ProductDetails;
    public GameObject ProductDetailsUSD;
    public GameObject BackToBrowseBtn;
    public GameObject AddToCartProductPanel;
    public GameObject CartEmptyPanel;
    public GameObject ShippingAddressPanel;
    public GameObject USD_ShippingAddressPanel;
    public GameObject BuyProductConfirmationPanel;
    public GameObject ProductConfirm;
    /// <summary>
    /// Its child named "RewardsText" shows the order total in points.
    /// </summary>
    public GameObject ProductConfirmBtn;
    public GameObject ProductPurchaseSuccessful;
    public GameObject PurchaseSuccessBG;
    public GameObject USD_RedirectingToPaymentPanel;
    public GameObject USD_PurchaseSuccessPanel;
    public Text OrderIdValueText;

    // Product detail panels
    public Text ProductNameText;
    public Text ProductPriceText;
    public Text USD_ProductNameText;
    public Text USD_ProductPriceText;
    public Dropdown ColorDropDown;
    public Dropdown SizeDropDown;
    public Dropdown QTYDropDown;
    public Dropdown USD_QTYDropDown;
    /// <summary>
    /// The attribute codes of the picked product, e.g. "color" and "size".
    /// </summary>
    public List<string> attributesList = new List<string>();

    // Prices
    /// <summary>
    /// The cart subtotal as the server sends it, with four decimals ("1500.0000").
    /// </summary>
    public string TotalProductPrice;
    public int USD_PriceIntText;
    public double GetShipCharge;

    // Shipping address
    public InputField FirstNameInputField;
    public InputField LastNameInputField;
    public InputField MobileInputField;
    public InputField MailingAddress1InputField;
    public InputField MailingAddress2InputField;
    public InputField ZipcodeInputField;
    public InputField CityInputField;
    public Dropdown _StateDropDown;

    public InputField USD_FirstNameInputField;
    public InputField USD_LastNameInputField;
    public InputField USD_MobileInputField;
    public InputField USD_MailingAddress1InputField;
    public InputField USD_MailingAddress2InputField;
    public InputField USD_ZipcodeInputField;
    public InputField USD_CityInputField;
    public Dropdown USD_StateDropDown;

    /// <summary>
    /// value_index of the color picked in ColorDropDown.
    /// </summary>
    public string _colorSelected
    {
        get { return DynamicScrollableGridFromWeb.instance._colorAttribute.values[ColorDropDown.value].value_index; }
    }

    public string _productSizeSelected
    {
        get { return DynamicScrollableGridFromWeb.instance._sizeAttribute.values[SizeDropDown.value].value_index; }
    }

    /// <summary>
    /// Option 0 of the state dropdowns is "Select State"; option n is state n-1 of the list
    /// FetchingDataClass filled them from.
    /// </summary>
    public string _StateIdSelected
    {
        get { return _StateDropDown.value > 0 ? FetchingDataClass.instance._mUSStateList[_StateDropDown.value - 1].region_id : string.Empty; }
    }

    public string USD_StateIdSelected
    {
        get { return USD_StateDropDown.value > 0 ? FetchingDataClass.instance._mUSStateList[USD_StateDropDown.value - 1].region_id : string.Empty; }
    }

    void Awake()
    {
        instace = this;
    }

    void Start()
    {
        FunctionToShowGameCredits();
        FunctionToCheckSaleImageAnimation();
        (FindObjectOfType(typeof(CheckCustomerbalanceCheck)) as CheckCustomerbalanceCheck).Check_CurrentBalance();
    }

    public void FunctionToShowGameCredits()
    {
        ChipsCountText.text = ChipsManagerScript.mChipManagerScript.Load().ToString("n0");
        CreditsCountText.text = TotalGameCreditManagerScript.mGameCreditManagerScript.Load().ToString("n0");
    }

    /// <summary>
    /// The sale image shows while an in-app offer runs (InApp_Offer_Status 1).
    /// </summary>
    public void FunctionToCheckSaleImageAnimation()
    {
        Sale_Sprite.gameObject.SetActive(PlayerPrefs.GetInt(PlayerPrefsNameClass.InApp_Offer_Status) == 1);
    }

    /// <summary>
    /// Shows the loyalty points detail panel of the picked product in place of the grid.
    /// </summary>
    public void FunctionToSelectAppropriateProductDetailsPanel()
    {
        DynamicGridData _product = DynamicScrollableGridFromWeb.instance.mDynamicGridData;
        FunctionToShowProductAttributes(_product);
        ProductNameText.text = _product.name;
        ProductPriceText.text = ((int)float.Parse(_product.price)).ToString("n0") + " Points";
        ProductGroup.SetActive(false);
        ProductDetails.SetActive(true);
    }

    /// <summary>
    /// Opens the US dollar detail panel; its price is what the shipping rate and payment use.
    /// </summary>
    public void FunctionToSelectAppropriateProductDetailsUSDPanel()
    {
        DynamicGridData _product = DynamicScrollableGridFromWeb.instance.mDynamicGridData;
        FunctionToShowProductAttributes(_product);
        USD_PriceIntText = (int)float.Parse(_product.price);
        USD_ProductNameText.text = _product.name;
        USD_ProductPriceText.text = "$" + USD_PriceIntText.ToString("n0") + ".00";
        ProductDetailsUSD.SetActive(true);
    }

    /// <summary>
    /// A configurable product gets a color and a size dropdown for the attributes it has.
    /// </summary>
    void FunctionToShowProductAttributes(DynamicGridData _product)
    {
        attributesList.Clear();
        ColorDropDown.ClearOptions();
        SizeDropDown.ClearOptions();
        if (_product.attributes != null)
        {
            foreach (attribute _attribute in _product.attributes)
            {
                attributesList.Add(_attribute.attribute_code);
                if (_attribute.attribute_code == "color")
                {
                    DynamicScrollableGridFromWeb.instance._colorAttribute = _attribute;
                    foreach (value _value in _attribute.values)
                    {
                        ColorDropDown.options.Add(new Dropdown.OptionData(_value.label));
                    }
                }
                else if (_attribute.attribute_code == "size")
                {
                    DynamicScrollableGridFromWeb.instance._sizeAttribute = _attribute;
                    foreach (value _value in _attribute.values)
                    {
                        SizeDropDown.options.Add(new Dropdown.OptionData(_value.label));
                    }
                }
            }
        }
        ColorDropDown.value = 0;
        SizeDropDown.value = 0;
        ColorDropDown.gameObject.SetActive(attributesList.Contains("color"));
        SizeDropDown.gameObject.SetActive(attributesList.Contains("size"));
    }

    /// <summary>
    /// A category button, passing its EnumProduct name: its products replace the grid.
    /// </summary>
    public void FunctionToSelectCategory(string _category)
    {
        APIManager.instance.mEnumProduct = (APIManager.EnumProduct)System.Enum.Parse(typeof(APIManager.EnumProduct), _category);
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetCategoryProducts);
    }

    /// <summary>
    /// Add to cart on the detail panel. An exclusive product goes in once: the cart list is
    /// fetched first, and FetchingDataClass adds it only when it is not there yet.
    /// </summary>
    public void FunctionToAddToCart()
    {
        if (APIManager.instance.mEnumProduct == APIManager.EnumProduct.Exclusives)
        {
            FetchingDataClass.instance.mEnumCartProductListCall = FetchingDataClass.EnumCartProductListCall.FromExclusive;
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.ProductCartList);
        }
        else
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddToCart);
        }
    }

    public void FunctionToShowCart()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.ProductCartList);
    }

    /// <summary>
    /// Back to browse, shown from the cart on: the product grid and category buttons come back.
    /// </summary>
    public void FunctionToBackToBrowse()
    {
        AddToCartProductPanel.SetActive(false);
        CartEmptyPanel.SetActive(false);
        ShippingAddressPanel.SetActive(false);
        BuyProductConfirmationPanel.SetActive(false);
        ProductPurchaseSuccessful.SetActive(false);
        BackToBrowseBtn.SetActive(false);
        ProductGroup.SetActive(true);
        ProductCategorySwitchPanel.SetActive(true);
    }

    /// <summary>
    /// Checkout in the cart: the server checks the points, then the shipping address panel opens.
    /// </summary>
    public void FunctionToCheckOut()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.LoyaltyPointsAvailabilityCheck);
    }

    /// <summary>
    /// Submit on either shipping address panel; APIManager sends the open one.
    /// </summary>
    public void FunctionToSaveShippingAddress()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddShipingAddress);
    }

    public void FunctionToPlaceOrder()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.PlaceOrder);
    }

    /// <summary>
    /// Buy on the US dollar detail panel: the price and shipping rate show on the purchase popup.
    /// </summary>
    public void FunctionToBuyInUSD()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetShippingRateForDisplay);
    }

    /// <summary>
    /// Proceed on the purchase popup: the US dollar shipping address panel opens with its states.
    /// </summary>
    public void FunctionToEnterUSDShippingAddress()
    {
        PopUpManagerScript.instance.PurchasePromoPanel.SetActive(false);
        USD_ShippingAddressPanel.SetActive(true);
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetStateList);
    }

    /// <summary>
    /// Started on DashboardScript after the guest warning popup opened: shows loading, then loads
    /// the lobby.
    /// </summary>
    public IEnumerator CallDashboardSceneAfterPopUp()
    {
        yield return new WaitForSeconds(0.2f);
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        yield return CallDashboardLoadingScene();
    }

    public IEnumerator CallDashboardLoadingScene()
    {
        yield return new WaitForSeconds(0.5f);
        AsyncOperation async = SceneManager.LoadSceneAsync("DashBoard_Scene");
        while (!async.isDone)
        {
            yield return null;
        }
    }
}
