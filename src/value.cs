/*
 * Holds one selectable option of a product attribute as plain string auto-properties; it has no
 * logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class value {

    public value()
    {
    }


    public string product_super_attribute_id
    {
        get;
        set;
    }
    public string value_index
    {
        get;
        set;
    }
    public string label
    {
        get;
        set;
    }
    public string default_label
    {
        get;
        set;
    }
    public string store_label
    {
        get;
        set;
    }
    /// <summary>
    /// Stored as text like every other field here, so any numeric or true/false meaning has to be
    /// parsed by the caller.
    /// </summary>
    public string is_percent
    {
        get;
        set;
    }
    public string pricing_value
    {
        get;
        set;
    }
    public string use_default_value
    {
        get;
        set;
    }
    public string value_id
    {
        get;
        set;
    }
    




}  
