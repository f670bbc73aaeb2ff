/*
 * Store grid cell behaviour: each instance carries one product's DynamicGridData, shows its Id on
 * a child Text named "Id", and on click hands that data to the shared DynamicScrollableGridFromWeb
 * instance before asking MerchStoreHeaderUIHandler to pick a detail panel. The is_ecommerce value
 * decides which picker runs: "0" uses the regular one, anything else the USD one. In the regular
 * branch the panel states are set first and the picker runs last; in the USD branch the picker
 * runs first, so the later SetActive calls override anything it toggled on those same objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Pathfinding.Serialization.JsonFx;

public class Item : MonoBehaviour
{
    public string Id;
    public string Name;

    public string Description;
    public DynamicGridData _DynamicGridData;

    public Image currentImage;

    public Text ProductPrice;
    public Text USD_ProductPrice;

    public Image SoldOutImage;
    public Image OnePerPlayerImage;
    public Image AlreadyPurchasedImage;
    public Image StockLeftImage;
    public Text StockLeftText;
    public void Start()
    {
        // Only direct children are scanned; a nested label named Id is not found, and with no
        // match nothing changes.
        foreach (Transform item in gameObject.transform)
        {
            if (item.name == "Id")
            {
                item.GetComponent<Text>().text = Id + "";
            }
        }
    }

    public void OnClick()
    {
        Debug.Log("_DynamicGridData is_ecommerce: " + _DynamicGridData.is_in_stock);

        // Any value other than exactly "0", including null, takes the USD branch.
        if (_DynamicGridData.is_ecommerce == "0")
        {
            Debug.Log("Item #" + Id + " Clicked");

            DynamicScrollableGridFromWeb.instance.mDynamicGridData = _DynamicGridData;

            MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(true);
            MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
            MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(true);
            MerchStoreHeaderUIHandler.instace.FunctionToSelectAppropriateProductDetailsPanel();
        }
        else
        {
            Debug.Log("Item #" + Id + " Clicked");

            DynamicScrollableGridFromWeb.instance.mDynamicGridData = _DynamicGridData;

            Debug.Log("DynamicGridData: " + DynamicScrollableGridFromWeb.instance.mDynamicGridData.ToString());


            MerchStoreHeaderUIHandler.instace.FunctionToSelectAppropriateProductDetailsUSDPanel();

            MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(true);
            MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
            MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
            MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(true);
        }
    }
}
