/*
 * One spin game record as deserialized from the spin games JSON: title, image URL used for the
 * tile picture, game_url opened in the web view, plus id, status and content strings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DynamicGridDataSpin {

    public DynamicGridDataSpin()
    {
    }

    public string title
    {
        get;
        set;
    }

    public string image
    {
        get;
        set;
    }

    public string game_url
    {
        get;
        set;
    }

    public string spingames_official_id
    {
        get;
        set;
    }

    public string status
    {
        get;
        set;
    }

    public string content
    {
        get;
        set;
    }
}
