/*
 * Plain record for one child product variant: identifiers, name, image paths, prices, status,
 * color and size, all held as string auto-properties with no checks or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class attributesChild {

    public attributesChild()
    {
    }


    public string entity_id
    {
        get;
        set;
    }
    public string attribute_set_id
    {
        get;
        set;
    }
    public string sku
    {
        get;
        set;
    }
    public string name
    {
        get;
        set;
    }
    public string image
    {
        get;
        set;
    }
    public string small_image
    {
        get;
        set;
    }
    /// <summary>
    /// Prices are strings, so price, special_price and final_price need parsing before any
    /// arithmetic or comparison.
    /// </summary>
    public string price
    {
        get;
        set;
    }
    public string special_price
    {
        get;
        set;
    }
    public string status
    {
        get;
        set;
    }
    public string final_price
    {
        get;
        set;
    }
    public string color
    {
        get;
        set;
    }
    public string size
    {
        get;
        set;
    }
    




}  
