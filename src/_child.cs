/*
 * Minimal child product record keyed by product_id; stock is the only numeric field, so it is zero
 * when never set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class _child {

    public _child()
    {
    }


    public string product_id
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
    public int stock
    {
        get;
        set;
    }
    




}  
