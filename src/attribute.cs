/*
 * One attribute a configurable product is chosen by: attribute_id (the key of the chosen option in
 * an order), attribute_code ("color" or "size") and its selectable values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class attribute {

    public attribute()
    {
    }


    public string attribute_id
    {
        get;
        set;
    }
    public string attribute_code
    {
        get;
        set;
    }
    public value[] values
    {
        get;
        set;
    }
}
