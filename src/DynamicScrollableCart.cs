/*
 * Builds the merch store's cart list. A refresh destroys the current rows, deserializes
 * FetchingDataClass.instance.CartProductArrayString into cart lines and adds one row per line under
 * the list, its text giving name, quantity and price; it shows the cart total from
 * MerchStoreHeaderUIHandler.TotalProductPrice in points, and the empty-cart panel when no line is
 * left. Each row has a remove toggle; the remove button puts the cart item ids of the rows ticked
 * into RemovableItemList, which APIManager sends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pathfinding.Serialization.JsonFx;

public class DynamicScrollableCart : MonoBehaviour
{
    public static DynamicScrollableCart instance;

    // REFERENCES
    /// <summary>
    /// The cart row prefab; its first Text shows the line, its Toggle marks it for removal.
    /// </summary>
    public GameObject item;
    public GridLayoutGroup grid;
    public Text TotalPriceText;

    public List<string> RemovableItemList = new List<string>();

    private List<GameObject> items = new List<GameObject>();
    private DynamicCartGridData[] _cartData;

    private void Awake()
    {
        instance = this;
    }

    public void RefreshCartList()
    {
        items.ForEach(go => Destroy(go));
        items.Clear();

        _cartData = JsonReader.Deserialize<DynamicCartGridData[]>(FetchingDataClass.instance.CartProductArrayString);
        for (int i = 0; i < _cartData.Length; i++)
        {
            GameObject newItem = Instantiate(item, Vector3.zero, Quaternion.identity);
            newItem.transform.SetParent(grid.transform);
            newItem.transform.localScale = Vector3.one;
            newItem.transform.localPosition = Vector3.zero;
            newItem.GetComponentInChildren<Text>().text = _cartData[i].name + "  x" + _cartData[i].qty + "  " + _cartData[i].price;
            items.Add(newItem);
        }

        // The subtotal comes with four decimals, "1500.0000" shows as "1,500 Points".
        string tempTotalPrice = string.Empty + MerchStoreHeaderUIHandler.instace.TotalProductPrice;
        tempTotalPrice = tempTotalPrice.Substring(0, tempTotalPrice.Length - 5);
        TotalPriceText.text = Convert.ToInt32(tempTotalPrice).ToString("n0") + " Points";

        MerchStoreHeaderUIHandler.instace.CartEmptyPanel.SetActive(_cartData.Length == 0);
    }

    public void FunctionToRemoveSelectedItems()
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetComponentInChildren<Toggle>().isOn)
            {
                RemovableItemList.Add(_cartData[i].item_id);
            }
        }
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.RemoveFromCart);
    }
}
