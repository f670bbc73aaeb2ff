/*
 * One merch store product as deserialized from the category products JSON: entity_id and type_id
 * ("simple" or "configurable"), name, description, price (text such as "1500.0000", in loyalty
 * points or, when is_ecommerce is not "0", in US dollars), image URL, is_in_stock ("0" when sold
 * out), and the attributes a configurable product is chosen by.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DynamicGridData {

    public DynamicGridData()
    {
    }

    public string entity_id
    {
        get;
        set;
    }

    public string type_id
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public string description
    {
        get;
        set;
    }

    public string price
    {
        get;
        set;
    }

    public string image
    {
        get;
        set;
    }

    public string is_in_stock
    {
        get;
        set;
    }

    public string is_ecommerce
    {
        get;
        set;
    }

    public attribute[] attributes
    {
        get;
        set;
    }
}
