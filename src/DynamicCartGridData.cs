/*
 * One cart line as deserialized from the cart products JSON: item_id (the line in the cart),
 * product_id, and the name, quantity and price its cart row shows, all held as strings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DynamicCartGridData {

    public DynamicCartGridData()
    {
    }

    public string item_id
    {
        get;
        set;
    }

    public string product_id
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public string qty
    {
        get;
        set;
    }

    public string price
    {
        get;
        set;
    }
}
